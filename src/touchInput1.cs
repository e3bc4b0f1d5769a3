/*
 * Dispatches touches exactly as touchInput does, as its own component with its own camera and
 * mask. Each frame that has a touch, it casts a ray per touch from this object's camera and sends
 * the hit object the message that matches the touch phase. It also tells objects hit in the
 * previous frame but missed now that their touch was canceled.
 */
using UnityEngine;
using System.Collections.Generic;

public class touchInput1 : MonoBehaviour 
{
	public LayerMask touchInputMask;
	private List<GameObject> touchList = new List<GameObject>();
	private GameObject[] touchesOld;
	private RaycastHit hit;
	
	void Update()
	{
		if (Input.touchCount > 0)
		{
			// Snapshot of last frame's hits, kept before clearing so the loop below can compare
			// the two frames.
			touchesOld = new GameObject[touchList.Count];
			touchList.CopyTo(touchesOld);
			touchList.Clear();
			
			foreach(Touch touch in Input.touches)
			{
				Ray ray = camera.ScreenPointToRay(touch.position); //3D Object
				if(Physics.Raycast(ray, out hit, Mathf.Infinity, touchInputMask))
				{
					GameObject recipient = hit.transform.gameObject;
					// Two touches on one object add it twice; Contains below still finds it.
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
				// An object hit last frame and missed by every touch now gets onTouchCanceled; for
				// struna1 this raises Manager.over again.
				if(!touchList.Contains(g))
				{
					g.SendMessage("onTouchCanceled", hit.point, SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
}
