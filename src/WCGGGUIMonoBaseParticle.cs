/*
 * Inspector tuning values (radius, scale, burst and fly times and speed scales) for a particle
 * effect; nothing here reads them.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBaseParticle : _AALBasicUIWndMono {
	public float singleParticleInitTime;
	public int initScale = 2;
	public float maxR = 60.0f;
	public float radius = 40.0f;
	public float firstBurstAccSpeedTimeScale = 0.4f;
	public float firstFlyAccSpeedTimeScale = 1.0f;
	public float burstTime = 2.0f;
	public float flyTime = 2.0f;
}
