/*
 * Plays the attached particle system while the player car's rigidbody speed is above minBlurSpeed
 * and stops it otherwise. It checks isPlaying so Play and Stop are called only when the state
 * changes.
 */
using UnityEngine;

public class RadialBlurEffectScript : MonoBehaviour {

	public Rigidbody playerCar;
	public ParticleSystem ps;
	public float minBlurSpeed = 50f;
	
	// Use this for initialization
	void Start () {
		playerCar = GameObject.FindWithTag("PlayerCar").rigidbody;
		ps = GetComponent<ParticleSystem>();
	}
	
	// Update is called once per frame
	void Update () {
		if(playerCar.velocity.magnitude > minBlurSpeed)
		{
			if(ps.isPlaying == false)
			{
				ps.Play(true);
			}
		}
		else
		{
			if(ps.isPlaying)
			{
				ps.Stop(true);
			}
		}
	}
}
