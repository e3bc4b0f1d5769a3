/*
 * Turns screen touches into messages for the scene objects they hit. For every touch, it casts a
 * ray from this object's camera, limited to touchInputMask, and sends the hit object onTouchBegan,
 * onTouchMoved, onTouchEnded or onTouchCanceled by phase. On begin and move it also stores the
 * hit's y in Manager.touchPos_y.
 */
using UnityEngine;
using System.Collections.Generic;

public class touchInput : MonoBehaviour 
{
	public LayerMask touchInputMask;
	private List<GameObject> touchList = new List<GameObject>();
	private GameObject[] touchesOld;
	private RaycastHit hit;
	
	void Update()
	{
		// With no touches Update does nothing, so touchList keeps its objects until the next frame
		// that has a touch.
		if (Input.touchCount > 0)
		{
			// Last frame's hits are copied before the list is cleared, so objects no finger
			// reaches anymore can be found below.
			touchesOld = new GameObject[touchList.Count];
			touchList.CopyTo(touchesOld);
			touchList.Clear();
			
			foreach(Touch touch in Input.touches)
			{
				Ray ray = camera.ScreenPointToRay(touch.position); //3D Object
				if(Physics.Raycast(ray, out hit, Mathf.Infinity, touchInputMask))
				{
					GameObject recipient = hit.transform.gameObject;
					touchList.Add(recipient);
					
					if (touch.phase == TouchPhase.Began) 
					{
						recipient.SendMessage("onTouchBegan", hit.point, SendMessageOptions.DontRequireReceiver);
						Singleton<Manager>.Instance.touchPos_y = hit.point.y;
					}
					if (touch.phase == TouchPhase.Moved) 
					{
						recipient.SendMessage("onTouchMoved", hit.point, SendMessageOptions.DontRequireReceiver);
						Singleton<Manager>.Instance.touchPos_y = hit.point.y;
					}
					if (touch.phase == TouchPhase.Ended) 
					{
						recipient.SendMessage("onTouchEnded", hit.point, SendMessageOptions.DontRequireReceiver);
					}
					if (touch.phase == TouchPhase.Canceled) 
					{
						recipient.SendMessage("onTouchCanceled", hit.point, SendMessageOptions.DontRequireReceiver);
					}
				}
			}
			
			// when an object dont receive touch-messages any more.
			foreach(GameObject g in touchesOld)
			{
				// Stationary touches send nothing but still add their object, so it is not
				// canceled here.
				if(!touchList.Contains(g))
				{
					// hit is a field, so the point sent is from the last successful raycast, not
					// from g.
					g.SendMessage("onTouchCanceled", hit.point, SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
}
