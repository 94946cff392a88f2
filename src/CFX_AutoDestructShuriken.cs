using UnityEngine;
using System.Collections;

/// <summary>
/// Automatically destroys the particle system shortly after all particles are dead.
/// </summary>
[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour {

public bool OnlyDeactivate;

void OnEnable()
{
StartCoroutine("CheckIfAlive");
}

IEnumerator CheckIfAlive ()
{
while(true) 
{
// Polls every half second rather than every frame.
yield return new WaitForSeconds(0.5f);
// IsAlive(true) also counts child particle systems.
if(!particleSystem.IsAlive(true)) 
{
// Deactivating keeps the object for reuse; OnEnable then restarts the check.
if(OnlyDeactivate)
{				
				gameObject.SetActive(false);
			}
			else
			{
				GameObject.Destroy(gameObject);
			}
			break;
		}
	}
}
}
