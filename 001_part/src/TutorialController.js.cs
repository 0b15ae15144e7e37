/*
 * Runs the in-game tutorial. An intro cursor points at startHouse and then at endHouse once
 * something is selected. One-time hint panels pause play when a titan, hazard or powerup comes
 * close or the gauge reaches 60. Search finds example objects, Update checks them, and each hint
 * calls Pause, which freezes time, darkens the overlay, desaturates the camera and lowers audio. A
 * click closes the panel, and Resume arms the restore that Update performs on the next frame.
 * Game1SaveData's tut flags keep each hint to a single showing, and Escape toggles a separate
 * pause menu through the same Pause and Resume.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[Serializable]
public class TutorialController : MonoBehaviour {
	public Game1Var varScript;
	public GameObject objectHover;
	public List<GameObject> objectSelect = new List<GameObject> ();
	public GameObject BGM;
	public float timeSpeed;
	public bool resuming;
	public bool inTut;
	public bool introTut;
	public GameObject cursor;
	public GameObject startHouse;
	public GameObject endHouse;
	public GameObject pauseOverlay;
	public GameObject titan;
	public GameObject hazard;
	public GameObject powerup;
	public GameObject activeOb;
	/// <summary>
	/// Hints can start only once this reaches zero; it counts scaled time, so it stands still while
	/// play is paused.
	/// </summary>
	public float tutTimer;
	public GameObject objTit;
	public GameObject objPow;
	public GameObject objHaz;
	public bool actTit;
	public bool actPow;
	public bool actHaz;
	public bool pausing;
	public GameObject pauseMenu;
	public List<GameObject> buttons;
	public int counter;
	public GameObject currButton;
	public void Start () {
		// Polling starts after five seconds and then runs every second.
		InvokeRepeating ("Search", 5, 1.0F);
	}

	public void Update () {
		tutTimer -= Time.deltaTime;
		objectHover = varScript.objectHover;
		objectSelect = varScript.objectSelect;
		// While Game1Var.externalPop is zero or less, the intro cursor runs; the first positive
		// value ends the intro for good.
		if (Game1Var.externalPop <= 0 && !introTut) {
			IntroTut ();
		}
		if (Game1Var.externalPop > 0 && !introTut) {
			inTut = false;
			introTut = true;
		}
		if (inTut) {
			cursor.active = true;
		} else {
			cursor.active = false;
		}
		if (!Game1SaveData.debugger && !(tutTimer > 0)) {
			if (objTit != null) {
				// A titan or hazard triggers its hint once it is within 9 units ahead of
				// distanceTravelled; a powerup triggers once its x lies between -8 and 8.
				if (objTit.transform.position.y - Game1Var.distanceTravelled <= 9) {
					if (!Game1SaveData.tutTitan) {
						TitanTut (objTit.transform);
					}
				}
			}
			if (objPow != null) {
				if (objPow.transform.position.x <= 8) {
					if (objPow.transform.position.x >= - 8) {
						if (!Game1SaveData.tutPowerup) {
							PowerupTut (objPow.transform);
						}
					}
				}
			}
			if (objHaz != null) {
				if (objHaz.transform.position.y - Game1Var.distanceTravelled <= 9) {
					if (!Game1SaveData.tutHazard) {
						HazardTut (objHaz.transform);
					}
				}
			}
			// Reaching 60 gauge shows the active-ability hint once.
			if (Game1Var.gauge >= 60) {
				if (!Game1SaveData.tutActive) {
					ActiveTut ();
				}
			}
		}
		// A click closes the hint panel that shows and resumes the run.
		if (Input.GetMouseButtonDown (0) && (titan.active || hazard.active || powerup.active || activeOb.active)) {
			titan.active = hazard.active = powerup.active = activeOb.active = false;
			inTut = false;
			Resume ();
		}
		if (resuming) {
			// timeScale is set to 1 here, so this restore runs only on the first frame after
			// Resume, until the next Pause.
			if (!(Time.timeScale >= 0.96f)) {
				Time.timeScale = 1.0F;
				Time.fixedDeltaTime = 0.02F;
				Camera.mainCamera.audio.volume = 1;
				if (GameObject.FindGameObjectWithTag ("BGM") != null) {
					this.BGM = GameObject.FindGameObjectWithTag ("BGM");
					this.BGM.audio.volume = 1;
				}
				Color overlayColor = pauseOverlay.renderer.material.color;
				overlayColor.a = 0;
				pauseOverlay.renderer.material.color = overlayColor;
				Camera.main.GetComponent<CameraFX> ().sat = 0.8f;
			}
		}
		// Escape is ignored during a hint, so the pause menu cannot open over a hint panel.
		if (Input.GetKeyDown ("escape") && !inTut) {
			if (!pauseMenu.active) {
				pausing = true;
			} else {
				PauseResume ();
			}
		}
		// PauseMenu runs on every frame while pausing is set, holding time at zero until
		// PauseResume clears the flag.
		if (pausing) {
			this.PauseMenu ();
		}
	}

	public void Search () {
		// Each example object is stored once and never searched for again, even if it is later
		// destroyed; only the first titan house found is used.
		if (!actTit || !actPow || !actHaz) {
			if (!actTit) {
				GameObject[] houses = GameObject.FindGameObjectsWithTag ("House");
				for (int i = 0; i < houses.Length; i++) {
					if (houses [i].GetComponent<House> ().titan) {
						objTit = houses [i];
						actTit = true;
						break;
					}
				}
			}
			if (!actPow) {
				GameObject findPow = GameObject.FindGameObjectWithTag ("Powerup");
				if (findPow != null) {
					objPow = findPow;
					actPow = true;
				}
			}
			if (!actHaz) {
				GameObject findHaz = GameObject.FindGameObjectWithTag ("Hazard");
				if (findHaz != null) {
					objHaz = findHaz;
					actHaz = true;
				}
			}
		}
	}

	public void Pause () {
		resuming = false;
		Time.timeScale = 0F;
		// fixedDeltaTime stays at 0.02 here and also on the restore path.
		Time.fixedDeltaTime = 0.02F;
		Color overlayColor = pauseOverlay.renderer.material.color;
		overlayColor.a = 0.5f;
		pauseOverlay.renderer.material.color = overlayColor;
		Camera.main.GetComponent<CameraFX> ().sat = 0;
		Camera.mainCamera.audio.volume = 0.4f;
		if (GameObject.FindGameObjectWithTag ("BGM") != null) {
			this.BGM = GameObject.FindGameObjectWithTag ("BGM");
			this.BGM.audio.volume = 0.4f;
		}
	}

	public void Resume () {
		resuming = true;
		// Four seconds of unpaused play must pass before another hint can start.
		tutTimer = 4;
	}

	public void IntroTut () {
		inTut = true;
		if (objectSelect.Count <= 0) {
			cursor.transform.position = startHouse.transform.position + new Vector3 (0, 0, -4.5f);
		} else {
			// Once a house is selected, the cursor moves 10% of the remaining distance toward
			// endHouse on each frame.
			cursor.transform.position = Vector3.Lerp (cursor.transform.position, endHouse.transform.position + new Vector3 (0, 0, -4.5f), 0.1f);
		}
	}

	public void TitanTut (Transform pos) {
		inTut = true;
		Pause ();
		cursor.transform.position = pos.position + new Vector3 (0, 0, - 9);
		titan.active = true;
		Game1SaveData.tutTitan = true;
	}

	public void HazardTut (Transform pos) {
		inTut = true;
		Pause ();
		cursor.transform.position = pos.position + new Vector3 (0, 0, - 9);
		hazard.active = true;
		Game1SaveData.tutHazard = true;
	}

	public void PowerupTut (Transform pos) {
		inTut = true;
		Pause ();
		cursor.transform.position = pos.position + new Vector3 (0, 0, - 9);
		powerup.active = true;
		Game1SaveData.tutPowerup = true;
	}

	public void ActiveTut () {
		inTut = true;
		Pause ();
		// This hint has no target object, so the cursor is parked far away at (100, 100, 100).
		cursor.transform.position = new Vector3 (100, 100, 100);
		activeOb.active = true;
		Game1SaveData.tutActive = true;
	}

	public void PauseMenu () {
		Pause ();
		pauseMenu.active = true;
	}

	public void PauseResume () {
		pausing = false;
		Resume ();
		pauseMenu.active = false;
	}

	public void Main () {
		varScript = (Game1Var) GameObject.Find ("Controller1").GetComponent ("Game1Var");
		this.BGM = GameObject.Find ("BGM");
		introTut = false;
	}
}
