/*
 * Static helpers that scale layout values designed for a 960×640 reference screen to the current
 * screen, plus checks for the Escape key and network reachability.
 */
using UnityEngine;

public class Utils  {
	
	public static float getX(float valX)
	{
		// The ×100 and /100 cancel out, so the result is valX/960 of the screen width; for
		// example, 480 on a 1920-wide screen gives 960.
		float x = ((valX/960.0f)*100);
		return (x/100.0f)*Screen.width;
	}
	
	public static float getY(float valY)
	{
		float y = ((valY/640.0f)*100);
		return (y/100.0f)*Screen.height;	
	}
	
	public bool isBackKeyPressed( )
	{
		return Input.GetKeyDown(KeyCode.Escape);
	}
	
	public static  float percX(float valX)
	{
		float x = ((valX/960.0f)*100);
		return (x/100.0f)*Screen.width;
	}
	
	public static  float percY(float valY)
	{
		float y = ((valY/640.0f)*100);
		return (y/100.0f)*Screen.height;
	
	}
	
	public static Vector3 getVector3(Vector3 vect)
	{
		// Multiplies x by the current aspect ratio divided by the 3:2 reference ratio; on a
		// 1920×1080 screen that factor is about 1.185, so an x of 3 becomes about 3.56.
		vect.x = (vect.x*640.0f)/960.0f*Screen.width/Screen.height;
		return vect;
	}
	
	// enter value in global coardinate system ,
	public static void makeMultiresObject(Transform obj)
	{
		float x1 = obj.localScale.x;
		float x2 = (x1*640.0f)/960.0f*Screen.width/Screen.height;
		obj.localScale = new Vector3(x2,obj.localScale.y,obj.localScale.z);
		float x3 = ((obj.localPosition.x*640.0f)/960.0f)*Screen.width/Screen.height;
		obj.localPosition = new Vector3(x3,obj.localPosition.y,obj.localPosition.z );
	}
	
	// enter value in local coardinate system between 0-1 
	public static float getMultiObjectX( Transform obj)
	{
		float x1 = obj.localScale.x;
		return (x1*640.0f)/960.0f*Screen.width/Screen.height;
	}
	// enter value in local coardinate system between 0-1 
	public static  float getMultiObjectY( Transform obj)
	{
		float y1 = obj.localScale.y;
		// Applies the inverse factor to y, so on a 1920×1080 screen a y scale of 3 becomes about
		// 2.53.
		return (y1*960.0f)/640.0f*Screen.height/Screen.width;
	}
	
	// works only called on start
	public static float getMultiObjPosX(float x)
	{
		return (x*640.0f)/960.0f*Screen.width/Screen.height;
	}
	
	public static bool isInternetConnected()
	{
		return Application.internetReachability != NetworkReachability.NotReachable;
	}
	
}
