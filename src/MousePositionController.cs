/*
 * Static pointer tracker. setInitPosition sets a baseline, and each getDeltaPosition returns the
 * movement since the previous call, then makes that position the new baseline.
 */
using UnityEngine;

public class MousePositionController{
	
	private static Vector3 mousePosition;
	private static Vector3 deltaPosition;
	
	public static void setInitPosition(Vector3 position){
		mousePosition = position;
	}
	
	public static Vector3 getDeltaPosition(Vector3 position){
		deltaPosition = position - mousePosition;
		mousePosition = position;
		return deltaPosition;
	}
	
}
