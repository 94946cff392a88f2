/*
 * A popup that closes itself: after its entry animation it waits _fDelayTime seconds, switches to
 * Exiting, and destroys its GameObject once the exit completes.
 */
using UnityEngine;
using System.Collections;

public class StopPoPUPs : GUIItemsManager
{

		private GUIItemsManager _manager;
		public 		float _fDelayTime;

		// Use this for initialization
		void Start ()
		{
				Init ();

		}

		public override void OnEntryAnimationCompleted ()
		{
				
					StartCoroutine (closeScreen ());

		}

		IEnumerator closeScreen ()
		{
		
				yield return new WaitForSeconds (_fDelayTime);

				_manager = GetComponent<StopPoPUPs> ();
				_manager.onExitCompleteCallBack = managerExitCallBack;
				_manager.State = eGUI_ITEMS_MANAGER_STATE.Exiting;
		}

		void managerExitCallBack ()
		{
				Destroy (gameObject);
		}
}
