using UnityEngine;

/// <summary>
/// Attachment point is used as a child game object that changes the model object based on what's been equipped.
/// This script is meant to be attached to a game object that will be used as a container for all items attaching to a specific point.
/// This script is attached to a child object such as the hips, left hand, right hand, etc. to specify where the model should be attached.
/// When an item is equipped, it will create a copy of that model and attach it to the current game object.
/// </summary>

[AddComponentMenu("NGUI/Examples/Item Attachment Point")]
public class InvAttachmentPoint : MonoBehaviour
{
	public InvBaseItem.Slot slot; // Main hand, off hand, torso... helmet... etc..

	/// <summary>
	/// mPrefab remembers what was last attached. Attaching the same prefab again keeps the existing
	/// copy instead of building a new one, and attaching null just removes the copy.
	/// </summary>
	GameObject mPrefab;
	GameObject mChild;

    // Code used to attach or actually create the ability to attach an item to a point on a character.
	public GameObject Attach (GameObject prefab)
	{
        // If passed item is not equal to this prefab...
		if (mPrefab != prefab)
		{
            // Since item isn't equal, store that/assign the new item to the prefab to equip in the future
			mPrefab = prefab;

            // If we have a child attached (something attached to the replaceable mesh, remove it, equipping new item)
			if (mChild != null) Destroy(mChild);

            // If the new equipping item isn't null...
			if (mPrefab != null)
			{
				// The copy is spawned at this point's pose, then parented and reset to zero
				// position, identity rotation and unit scale, so it follows the point exactly
				// whatever scale the prefab had.
				Transform t = transform;

                // Create the new child for attaching to this object set in example - chest, temple, hands, belt...(replaceable armor)
				mChild = Instantiate(mPrefab, t.position, t.rotation) as GameObject;

                // Store transform of child
				Transform ct = mChild.transform;

                // Set the parent of this child to our transform
                // Set local position of child to zero
                // Set local rotation of child to zero
                // Set local child scale to 1, with no scale.
                // Return the assigned child which equiped onto the point.
				ct.parent = t;
				ct.localPosition = Vector3.zero;
				ct.localRotation = Quaternion.identity;
				ct.localScale = Vector3.one;
			}
		}
		// Returns the current copy: null after attaching null, and the old copy when the prefab
		// did not change.
		return mChild;
	}
}
