/*
 * Every frame, copies a target transform's position onto this object, and its forward direction
 * too when faceForward is set.
 */
using UnityEngine;

[System.Serializable]
public class FollowTransform : MonoBehaviour
{
	public Transform targetTransform;
	public bool faceForward;
	
	private Transform thisTransform;
	
	
	public virtual void  Start ()
	{
		thisTransform= transform;
	}
	public virtual void  Update ()
	{
		thisTransform.position= targetTransform.position;
		if(faceForward) 
			thisTransform.forward= targetTransform.forward;
	}
}
