/*
 * Checks single behaviours in a freshly cleared scene. Each test builds objects with Make or new
 * GameObject, sets their public fields, steps whole 1/60 s frames through Run, and asserts on
 * transforms, activity, spawned clones or logged text. MainCamera supplies the tagged camera at z
 * = -10, which the look-at and pointer tests aim through.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BehaviourTests : SceneTest
{
	static Camera MainCamera()
	{
		Camera cam = Make<Camera>("MainCamera", new Vector3(0, 0, -10));
		cam.gameObject.tag = "MainCamera";
		return cam;
	}

	[Fact]
	public void RotateSpinsAboutY()
	{
		Rotate rotate = Make<Rotate>("Rotate", Vector3.zero);
		// 0.5 s is 30 frames, so the expected 50° about y works out to 100° a second, compared to
		// one decimal.
		Run(0.5f);
		Assert.Equal(50, rotate.transform.eulerAngles.y, 1);
	}

	[Fact]
	public void InfinityRotatorTurnsTheEnabledAxes()
	{
		InfinityRotator rotator = Make<InfinityRotator>("Rotator", Vector3.zero);
		rotator.ObjectToRotate = new GameObject("Target");
		rotator.x = rotator.y = false;
		rotator.zSpeed = 90;
		Run(1);
		Assert.Equal(new Vector3(0, 0, 90).ToString(), rotator.ObjectToRotate.transform.eulerAngles.ToString());
	}

	[Fact]
	public void ScaleFromToGrowsPastTargetThenStops()
	{
		ScaleFromTo scale = Make<ScaleFromTo>("Scale", Vector3.zero);
		scale.ScaleTo = 2;
		scale.Speed = 5;
		Run(2);
		float reached = scale.transform.localScale.x;
		Run(1);
		Assert.True(reached > 2);
		Assert.Equal(reached, scale.transform.localScale.x);
	}

	[Fact]
	public void SinMoverFollowsTheSineAlongUp()
	{
		SinMover mover = Make<SinMover>("Mover", Vector3.zero);
		mover.amplitude = 2;
		// The expected height is relative to the start: 2 × (sin πt − sin πt₀) after 42 frames,
		// compared to three decimals.
		float start = Time.time;
		Run(0.7f);
		Assert.Equal(2 * (Mathf.Sin(Mathf.PI * Time.time) - Mathf.Sin(Mathf.PI * start)), mover.transform.localPosition.y, 3);
	}

	[Fact]
	public void SpriteLooksAtTheCameraWithUpToRight()
	{
		MainCamera();
		SpriteLookAtCam sprite = Make<SpriteLookAtCam>("Sprite", Vector3.zero);
		Run(1 / 60f);
		// Seen from the origin, the camera lies along −z, so facing it gives forward (0, 0, −1),
		// with up expected along +x; comparing the one-decimal text absorbs small float error.
		Assert.Equal("(0.0, 0.0, -1.0)", (sprite.transform.rotation * Vector3.forward).ToString());
		Assert.Equal("(1.0, 0.0, 0.0)", sprite.transform.up.ToString());
	}

	[Fact]
	public void SincPozCopiesThePosition()
	{
		SincPoz sinc = Make<SincPoz>("Sinc", Vector3.zero);
		sinc.sincObj = new GameObject("Followed");
		sinc.sincObj.transform.position = new Vector3(1, 2, 3);
		Run(1 / 60f);
		Assert.Equal(new Vector3(1, 2, 3), sinc.transform.position);
	}

	[Fact]
	public void DisableMeAfterSecDisablesAfterItsTime()
	{
		DisableMeAfterSec disable = Make<DisableMeAfterSec>("Disable", Vector3.zero);
		disable.AfterTime = 1;
		// Run rounds to whole frames, 54 then 12, so the object must still be active at 0.9 s and
		// inactive by 1.1 s.
		Run(0.9f);
		Assert.True(disable.gameObject.activeSelf);
		Run(0.2f);
		Assert.False(disable.gameObject.activeSelf);
	}

	[Fact]
	public void OnExitOldBackMovesRootWhenAColliderLeaves()
	{
		BoxCollider trigger = Make<BoxCollider>("Trigger", Vector3.zero);
		trigger.isTrigger = true;
		trigger.gameObject.AddComponent<OnExitOldBack>().myRoot = new GameObject("Root");
		BoxCollider visitor = Make<BoxCollider>("Visitor", Vector3.zero);
		Run(1 / 60f);
		Assert.Equal(0, GameObject.Find("Root").transform.localPosition.z);
		// At x = 5 the two half-sizes of 0.5 reach only 1, so the boxes stop overlapping; the
		// exit, not the entry, is expected to set z to 150.
		visitor.transform.position = new Vector3(5, 0, 0);
		Run(1 / 60f);
		Assert.Equal(150, GameObject.Find("Root").transform.localPosition.z);
	}

	[Fact]
	public void ButtonPlaysItsEffectAfterAPressOnIt()
	{
		MainCamera();
		Button button = Make<BoxCollider>("Button", Vector3.zero).gameObject.AddComponent<Button>();
		button.effectToPlay = Engine.Prefab("Effect").transform;
		button.effectPos = new Vector3(1, 2, 3);
		Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
		Input.PressMouseButton();
		// Counting from the press, 18 frames are too early and 30 are enough for the effect to
		// appear at effectPos.
		Run(0.3f);
		Assert.Null(GameObject.Find("Effect(Clone)"));
		Run(0.2f);
		Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("Effect(Clone)").transform.position);
	}

	[Fact]
	public void ReporterShowsTheLinesLogged()
	{
		GameObject console = new GameObject("Console");
		Reporter reporter = console.AddComponent<Reporter>();
		console.AddComponent<ReporterGUI>();
		Debug.Log("first line");
		Run(1 / 60f);
		Assert.Contains("first line", reporter.shown);
	}

	[Fact]
	public void TransFindsKillsAndPicksChildren()
	{
		GameObject parent = new GameObject("Parent");
		Make<BoxCollider>("Child", new Vector3(0, 3, 0)).transform.parent = parent.transform;
		new GameObject("Other").transform.parent = parent.transform;
		Assert.Equal(new[] { "Child", "Other" }, WELTARIO.Trans.GetChilds(parent).Select(child => child.name));
		MainCamera();
		Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
		// The centre ray passes through the origin and misses the child's box, which spans y 2.5
		// to 3.5.
		Assert.Null(WELTARIO.Trans.GetClickedTransform(1));
		Input.mousePosition.y += Screen.height * 0.26f;
		Assert.Equal("Child", WELTARIO.Trans.GetClickedTransform(1).name);
		GameObject.Find("Child").layer = 8;
		Assert.Null(WELTARIO.Trans.GetClickedTransform(1));
		WELTARIO.Trans.KillChilds(parent);
		Run(1 / 60f);
		Assert.Empty(WELTARIO.Trans.GetChilds(parent));
	}
}
