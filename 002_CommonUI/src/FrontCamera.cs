/*
 * Shows a separate camera, placed at the battle camera's position and field of view, for the
 * length of a unit's feature, together with a black overlay. StartFeature notifies the battle and
 * the signal hub, then drives an iTween timer that reports elapsed time to FeatureUpdate and
 * finishes in OverFeature, which hides both and signals the end. Battle pause events that pause
 * frames also pause and resume that timer.
 */
using UnityEngine;
using System;

public class FrontCamera : NGUIExtraPanel<FrontCamera>
{
	private float totalTime = 0;
	private float currentTime = 0;
	public static FrontCamera Show()
	{
		FrontCamera panel = CreateShow (true, "FrontCamera", false, null, false, false);
		panel.GetComponent<Camera>().fieldOfView = Util.battlefieldOfView;
		panel.transform.position = Util.battleCameraPiosition;
		// The post-process component is added only once, with settings loaded from the
		// GameSettings resource.
		if (panel.gameObject.GetComponent<SleekRender.SleekRenderPostProcess> () == null) {
						var renderTexturePro = panel.gameObject.AddComponent<SleekRender.SleekRenderPostProcess> ();
						renderTexturePro.settings = Resources.Load ("GameSettings") as SleekRender.SleekRenderSettings;
				}
		return panel;
	}
	public void Reset()
	{
		totalTime = 0;
		iTween.Stop(this.gameObject);
	}

	protected override void starting ()
	{
		initialize ();
		SignalSlot.BattlePauseEvent += OnBattlePauseEvent;
	}
	protected override void terminate ()
	{
		SignalSlot.BattlePauseEvent -= OnBattlePauseEvent;
		base.terminate ();
	}
	public void StartFeature(int unitID, float featureTime)
	{
		try
		{
			if(featureTime <= 0)
			{
				return;
			}
			Util.BattleMgr.clientBattle.FeatureStart (unitID);
			SignalSlot.ExcFeatureStart (unitID);
			// Remaining time of the running feature; a new one restarts the camera only if it
			// lasts longer, e.g. total 3 and elapsed 1 leave 2, so a 1.5 second feature is
			// notified but keeps the current timer.
			var lastTime = totalTime - currentTime;
			if(featureTime > lastTime)
			{
				TransparentBlack.Instance.Visible = true;
				GetComponent<Camera> ().enabled = true;
				totalTime = featureTime;
				currentTime = 0;
				iTween.Stop(this.gameObject);
				iTween.TimeTo(this.gameObject, iTween.Hash("Time", featureTime, "onupdate", "FeatureUpdate", "oncomplete", "OverFeature"));
			}
		}
		catch(System.Exception e)
		{
			Debuger.LogError (e);
		}
	}
	
	private void OverFeature()
	{ 
		try
		{
			GetComponent <Camera>().enabled = false;
			totalTime = currentTime = 0;
			SignalSlot.ExcFeatureOver ();
			if (StringExtensions.IsNotNull (Util.BattleMgr.clientBattle)) {
				Util.BattleMgr.clientBattle.FeatureOver ();
			}
			TransparentBlack.Instance.Visible = false;
		}
		catch(System.Exception e)
		{
			Debuger.LogError (e);
		}
	}
	
	private void FeatureUpdate(float time)
	{
		currentTime = time;
	}


	void OnBattlePauseEvent(bool isPause,bool isPauseFrame)
	{
		if(isPauseFrame)
		{
			if(isPause)
			{
				iTween.Pause(this.gameObject);
			}
			else
			{
				iTween.Resume(this.gameObject);
			}
		}
	}
}
