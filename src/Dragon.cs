/*
 * Drives the player's dragon: callbacks registered with GameGUI toggle flight, combat mode and
 * skills, FixedUpdate turns axis input and Animator root motion into Rigidbody velocity, and
 * OnAnimatorMove feeds smoothed input back to Animator parameters and rotates the body. A downward
 * raycast each physics step measures ground distance, which gates flight toggling, take-off and
 * wind volume. lastAttack is one timestamp shared by every skill's cooldown and is reset by the
 * flight and boost toggles. Falling below the water level, dying or some collisions call Explode,
 * which replaces the dragon with a wreck that keeps its pose and velocity.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityStandardAssets.Utility;
using App.Strings;

/* This is the main character control script for the Dragon flying form. */

public class Dragon : Hitable {

	/// <summary>
	/// Inspector-configured ability; each entry gets its own GameGUI callback in Awake.
	/// </summary>
	[System.Serializable]
	public struct Skill {
		public string GuiKey;
		public int AnimationIndex;
		/// <summary>
		/// Seconds between triggering the animation and spawning the effect; zero spawns at once,
		/// attached to SpawnPoint.
		/// </summary>
		public float WindupDelay;
		public float Cooldown;
		public GameObject EffectPrefab;
		public Transform SpawnPoint;
		/// <summary>
		/// Only honoured on the delayed path in SkillEffectRoutine.
		/// </summary>
		public bool DetachOnSpawn;
	}

	public delegate IEnumerator enumator();

	public float MoveSpeed = 1000f;
	public GameObject WreckPrefab;
	public AudioClip FlapClip, HitClip;
	public AudioSource MoveAudio;
	bool onGround;
	public bool UsesNavigation;
	public bool applyLift;

	private Animator anim;                      // The Animator component
	private Rigidbody rb;                       // The Rigidbody component
	/// <summary>
	/// Built in Start by inverting the bit for this object's layer, so the ground raycast never
	/// hits the dragon itself.
	/// </summary>
	private int layerMask;                      // Everything except the dragon's own layer
	private int currentAnimState;               // Current Animator state tag hash
	static int flyState = Animator.StringToHash(StringTable.GetText245());
	float distance;                             // Distance to the ground below
	Vector3 velocity = Vector3.zero;
	public string centerOfMassPath = StringTable.GetText244();    // Name of the child object used as the center of mass
	/// <summary>
	/// Starts at -1 so the first skill is usable almost immediately.
	/// </summary>
	float lastAttack = -1f;                     // Cooldown
	bool combatMode;
	/// <summary>
	/// Cleared when a skill fires and set by TakeHit; a delayed effect spawns only if it is still
	/// false, so a hit during windup cancels it.
	/// </summary>
	bool canShootSkill;
	bool exploded;
	RaycastHit hit;
	float animAngle;

	Vector3 bank;
	MultiCam multicam;
	public AudioSource wind;
	public Skill[] skills;

	void Awake() {
		GameGUI.RegisterP(StringTable.GetText246(), ToggleFlight);
		GameGUI.RegisterP(StringTable.GetText247(), TriggerAttack);
		GameGUI.RegisterP(StringTable.GetText248(), ToggleBoost);
		// The loop-body local skill gives each lambda its own copy, so every callback sees its own
		// entry rather than the last one.
		for (int i = 0; i < skills.Length; i++) {
			Skill skill = skills[i];
			GameGUI.RegisterP(StringTable.GetText249() + skill.GuiKey, (x) => {
				// Example: Cooldown 3, last attack at t=10, pressed at t=12 gives 2 < 3, so the
				// press is ignored.
				if (Time.time - lastAttack < skill.Cooldown) return;
				anim.SetTrigger(StringTable.GetText269());
				anim.SetInteger(StringTable.GetText270(), skill.AnimationIndex);
				canShootSkill = false;
				lastAttack = Time.time;
				if (skill.WindupDelay == 0) {
					GameObject go = Instantiate(skill.EffectPrefab) as GameObject;
					go.transform.parent = skill.SpawnPoint;
					go.transform.localPosition = Vector3.zero;
					go.transform.localRotation = Quaternion.identity;
					go.transform.localScale = Vector3.one;
				} else {
					StartCoroutine(SkillEffectRoutine(skill));
				}
			});
		}
	}

	// This is called with a delay
	public IEnumerator SkillEffectRoutine(Skill prefab) {
		// Runs after the windup; canShootSkill may have been set by TakeHit meanwhile.
		yield return new WaitForSeconds(prefab.WindupDelay);
		if (!canShootSkill) {
			GameObject o = Instantiate(prefab.EffectPrefab);
			o.transform.parent = prefab.SpawnPoint;
			o.transform.localPosition = Vector3.zero;
			o.transform.localRotation = Quaternion.identity;
			o.transform.localScale = Vector3.one;
			if (prefab.DetachOnSpawn) {
				// This makes the skill not follow the character
				o.transform.parent = null;
				// Hands the caster's current velocity to the detached effect so it leaves at the
				// dragon's speed.
				o.GetComponentInChildren<Rigidbody>().velocity = rb.velocity;
			}
		}
	}

	void Start() {
		anim = GetComponent<Animator>();
		rb = GetComponent<Rigidbody>();
		// Places the physics center of mass at the named child's local position.
		rb.centerOfMass = transform.Find(centerOfMassPath).localPosition;
		layerMask = ~(1 << gameObject.layer);
		StartCoroutine(CheckMobs());
		Physics.IgnoreLayerCollision(gameObject.layer, 10);
	}

	void OnEnable() {
		multicam = FindObjectOfType<MultiCam>();
	}

	public override void TakeHit(float dmg) {
		base.TakeHit(dmg);
		anim.SetTrigger(StringTable.GetText250());
		PlayClipAt(HitClip, transform.position, Random.Range(0.8f, 1.1f));
		canShootSkill = true;
	}

	public override void Die() {
		base.Die();
		Explode();
	}

	// Every two seconds, makes nearby mobs target the dragon
	IEnumerator CheckMobs() {
		yield return new WaitForSeconds(2f);
		Collider[] cols;
		MobController mob;
		// Box half-extents are 61 on each axis (0.5 × 122), with a fixed layer mask limiting which
		// colliders are checked.
		cols = Physics.OverlapBox(transform.position, Vector3.one*.5f*122f, Quaternion.identity, 2048);
		foreach (var col in cols) {
			mob = col.gameObject.GetComponent<MobController>();
			if (mob) {
				mob.SetTarget(this);
			}
		}
		// Restarts itself after each scan, so this repeats every two seconds for the object's
		// lifetime.
		StartCoroutine(CheckMobs());
	}

	public void TriggerAttack(object[] param) {
		anim.SetTrigger(StringTable.GetText247());
	}

	public void ToggleFlight(object[] param) {
		// && binds before ||, so this toggles whenever onGround is false, or when it is true and
		// ground is under 200 away; otherwise only the navigation swap can run.
		if (onGround && distance < 200 || !onGround) {
			onGround = !onGround;
			anim.SetBool(StringTable.GetText251(), onGround);
			multicam.m_FollowVelocity = !onGround;
			// Cooldown
			if (onGround) {
				// Resetting the shared timestamp blocks skills for their cooldown right after the
				// toggle.
				lastAttack = Time.time;
			}
		} else if (UsesNavigation) {
			StartCoroutine(SwapNavigation());
		}
	}

	public void ToggleBoost(object[] param) {
		combatMode = !combatMode;
		anim.SetBool(StringTable.GetText252(), combatMode);
		multicam.m_FollowVelocity = combatMode;
		Debug.Log(StringTable.GetText253());
		lastAttack = Time.time;
	}

	void Update() {
		bank = transform.eulerAngles;
		// Eases pitch and roll back toward zero every frame, undoing tilt added in OnAnimatorMove.
		bank.z = Mathf.LerpAngle(bank.z, 0, Time.deltaTime * 2);
		bank.x = Mathf.LerpAngle(bank.x, 0, Time.deltaTime * 2);
		transform.eulerAngles = bank;

		if (CrossInput.WasButtonPressedLastFrame(StringTable.GetText254())) {
			anim.SetTrigger(StringTable.GetText254());
		}

		if (transform.position.y < WaterLevel.CurrentWaterLevel && !exploded) {
			Explode();
		}

		if (wind) {
			// Example: ground 50 away gives (200 - 50) / 200 = 0.75; closer ground is louder.
			wind.volume = (200 - distance)/200;
		}
	}

	// Used to open navigation menu with dragon
	IEnumerator SwapNavigation() {
		yield return new WaitForSeconds(.3f);
		NavigationManager.Find(StringTable.GetText261()).gameObject.SetActive(false);
		NavigationManager.Find(StringTable.GetText251()).gameObject.SetActive(true);
		Debug.Log(StringTable.GetText268());
	}

	public void FixedUpdate() {
		// Casts from 2 units above the pivot down at most 400; hits on layer 4 count as no ground,
		// like a miss.
		if (Physics.Raycast(transform.position + Vector3.up*2, -Vector3.up, out hit, 400, layerMask)) {
			if (hit.transform.gameObject.layer == 4)
				distance = 400;
			else
				distance = hit.distance;
		} else {
			distance = 400;
		}
		// Away from ground check
		if (!onGround && distance > 10 && currentAnimState == flyState) {
			TakeOff();
		}
		anim.SetFloat(StringTable.GetText255(), distance);
		if (MoveAudio) MoveAudio.volume = Mathf.Clamp01(rb.velocity.magnitude / 100);
		float updown = CrossInput.GetVerticalAxis();
		float forward = CrossInput.GetHorizontalAxis();

		if (onGround) {
			if (combatMode) {
				// Eases toward full MoveSpeed along the facing direction at rate deltaTime × 3,
				// ignoring axis input.
				velocity = Vector3.Lerp(velocity, transform.forward*MoveSpeed, Time.deltaTime*3);
			} else {
				int raiseLower = 0;
				if (CrossInput.GetButton(StringTable.GetText256())) {
					// Each button press adds ±2 × 5 = ±10 to the target vertical speed.
					raiseLower = 2;
				} else if (CrossInput.GetButton(StringTable.GetText257())) {
					raiseLower = -2;
				}

				Vector3 v = rb.velocity;
				v = anim.velocity + transform.forward*forward * MoveSpeed * 0.5f;
				v.y += raiseLower * 5;

				// Horizontal speed eases in slowly at rate deltaTime / 2, while the next line
				// snaps vertical speed to its target at once.
				velocity = Vector3.Lerp(velocity, v, Time.deltaTime/2);

				velocity.y = v.y;
			}
			// Rotation
			rb.angularVelocity = anim.angularVelocity + transform.up*updown * 50 * Time.deltaTime;
		} else {
			// We are falling, gravity brings us downward
			Vector3 v = rb.velocity;
			v = anim.velocity;
			// Each physics step takes 1 off the current vertical speed, so descent builds up while
			// this branch runs.
			v.y = rb.velocity.y - 1;
			velocity = v;
			rb.angularVelocity = anim.angularVelocity + transform.up*updown * 100 * Time.deltaTime;
		}
		rb.velocity = velocity;
	}


	void OnAnimatorMove() {
		// Skips when time is paused, since the smoothing below scales by deltaTime.
		if (Time.deltaTime == 0)
			return;
		float forward = CrossInput.GetHorizontalAxis();
		float updown = CrossInput.GetVerticalAxis();

		// Set current state
		currentAnimState = anim.GetCurrentAnimatorStateInfo(0).tagHash;

		// animAngle trails the horizontal axis and is read by the Animator, by combat steering and
		// by OnCollisionEnter.
		animAngle = Mathf.Lerp(animAngle, forward, Time.deltaTime*2);

		// Adjust state
		if (onGround) {
			if (combatMode) {
				anim.SetFloat(StringTable.GetText258(), -animAngle);
				// Roll from the vertical axis applies only while the horizontal axis is not
				// positive; pitch follows at 95 degrees per second of input.
				if (forward <= 0)
					transform.Rotate(Vector3.forward, -updown*60*Time.deltaTime, Space.Self );
				transform.Rotate(Vector3.right, forward*95*Time.deltaTime, Space.Self );
			} else {
				anim.SetFloat(StringTable.GetText259(), animAngle);
			}
		} else {
			bool backw = (forward == 0) ? false : true;
			anim.SetBool(StringTable.GetText260(), backw);
			anim.SetFloat(StringTable.GetText259(), animAngle);
		}
	}

	void TakeOff() {
		// Sets onGround true, which selects the input-driven branch of FixedUpdate.
		onGround = true;
		anim.SetBool(StringTable.GetText251(), onGround);
		multicam.m_FollowVelocity = combatMode;
		if (applyLift) {
			// A one-off upward push of 20 in acceleration mode, only when applyLift is set.
			rb.AddForce(Vector3.up * 20, ForceMode.Acceleration);
		}
		if (UsesNavigation) {
			NavigationManager.Find(StringTable.GetText261()).gameObject.SetActive(false);
			NavigationManager.Find(StringTable.GetText251()).gameObject.SetActive(true);
		}
	}

	void Flap() {
		PlayClipAt(FlapClip, transform.position, Random.Range(0.5f, 1.5f));
	}

	void OnCollisionEnter(Collision col) {
		// Explodes only with a wreck prefab, onGround and combatMode all true, and when the first
		// contact used this dragon's collider with a given name.
		if (WreckPrefab && onGround && combatMode && col.contacts[0].thisCollider.name == StringTable.GetText262() && !exploded) {
			Explode();
		}
		// Breaks a Destroyable only once smoothed horizontal input has passed 0.5.
		if (col.gameObject.GetComponentInParent<Destroyable>() && animAngle > 0.5f) {
			col.gameObject.GetComponentInParent<Destroyable>().Shatter();
		}
	}

	public void Explode() {
		// Without WreckPrefab nothing happens and exploded stays false, so Update may call this
		// again every frame underwater.
		if (WreckPrefab) {
			exploded = true;
			GameObject wreck = Instantiate<GameObject>(WreckPrefab);
			wreck.GetComponentInChildren<Rigidbody>().velocity = rb.velocity;
			// Copies the pose before Destroy so the wreck starts in the dragon's last posture.
			CopyPoseRecursive(transform, wreck.transform);
			Destroy(gameObject);
			NavigationManager.Find(StringTable.GetText263()).gameObject.SetActive(false);
			NavigationManager.Find(StringTable.GetText264()).gameObject.SetActive(true);
			NavigationManager.Find(StringTable.GetText265()).gameObject.SetActive(true);
			NavigationManager.Find(StringTable.GetText266()).gameObject.SetActive(false);
			GameManager.SetPlayer(wreck, false);
		}
	}

	public void CopyPoseRecursive(Transform source, Transform target) {
		target.position = source.position;
		target.rotation = source.rotation;
		target.localScale = source.localScale;
		// Walks the wreck's hierarchy and pairs children by name; wreck children with no
		// same-named source child keep their pose and are not descended into.
		foreach (Transform child in target) {
			Transform match = source.Find(child.name);
			if (match) {
				CopyPoseRecursive(match, child);
			}
		}
	}

	public void PlayClipAt(AudioClip clip, Vector3 position, float pitch = 1) {
		GameObject go = new GameObject(StringTable.GetText267());
		AudioSource source = go.AddComponent<AudioSource>();
		source.clip = clip;
		source.pitch = pitch;
		source.minDistance = 100f;
		go.transform.position = position;
		source.Play();
		// The temporary object is destroyed after the clip's length in seconds.
		Destroy(go, clip.length);
	}
}
