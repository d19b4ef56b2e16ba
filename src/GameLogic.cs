/*
 * Keeps the session score: each frame until FreeseScores is called, the score is the seconds since
 * Start times the success count, shown on a UILabel. Each success also narrows WallGenerator's
 * step width by 0.5 while it is above 15. The best score is read from Scores.txt at start, and is
 * written back only when beaten.
 */
using UnityEngine;

public class GameLogic : MonoBehaviour {
	public static GameLogic instance;

	public GameObject 	GamePlayScoresLabel;
	private UILabel 	labelScores;

	private int 		succesCount;
	private float		minusWidtStep = 1.0f;
	private int			scores;	//succesCount * _time;
	private int			lastmaxScores;

	private float 		time;

	private bool		isScoresFreesed;


	public void FreeseScores(){
		isScoresFreesed = true;
	}

	public int GetScores(){
		return scores;
	}

	private void ReadScoresOnstart(){
		// If the text is not a number, TryParse leaves lastmaxScores at 0.
		int.TryParse(WELTARIO.Game.ReadData("Scores.txt"), out lastmaxScores);
	}

	public bool CheckForNewrecord(){
		if(scores > lastmaxScores){
			return true;
		}
			return false;
	}

	public void SaveScores(){
		if(CheckForNewrecord()){
			WELTARIO.Game.SaveData("Scores.txt",scores.ToString());
		}
	}

	private void CalcScores()
	{
		// For example, 10 seconds after Start with 3 successes gives 30.
		scores = Mathf.RoundToInt((Time.time-time)*succesCount);
		if(labelScores)
		{	
			labelScores.text = scores.ToString();
		}else {
			Debug.LogError("labelScores null");
		}
	
	}

	private void CheckHard()
	{
		
		if(WallGenerator.instance.StepSizeWidth>15.0f)
		{
			WallGenerator.instance.StepSizeWidth -= 0.5f;
		}
		
	}

	public void AddSucces(){
		succesCount += 1;
		CheckHard();
	}


	 void Awake(){
		instance = this;
	}

	// Use this for initialization
	void Start () {
		
		isScoresFreesed = false;
		time = Time.time;
		labelScores = GamePlayScoresLabel.GetComponent<UILabel>();

		ReadScoresOnstart();
	}
	
	// Update is called once per frame
	void Update () {
		if(isScoresFreesed){return;}

			CalcScores();
	}
}
