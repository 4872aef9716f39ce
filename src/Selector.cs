/*
 * Cycles an index through a prefab array and, depending on Mode, either swaps the player for an
 * instance of the chosen prefab at once or first animates an object out along MoveOffset and back,
 * spawning at the far end. SelectNext and SelectPrevious wrap the index and call ApplyMode. In
 * move mode, Update drives UpdateMovement, which carries _t, MoveDuration and _isMove across
 * frames.
 */
using UnityEngine;
using System;
using App.Strings;

public class Selector : MonoBehaviour 
{
	public enum SelectorType
	{
		Spawn,
		Move,
	}

	public SelectorType Mode;

	[Header("Animation")]
	public GameObject AnimatedObject;
	public Vector3 MoveOffset;
	public AnimationCurve MoveCurve;
	public float MoveDuration = 2f;
	float _t = 0;
	Vector3 _moveStartPosition;

	bool _isMove = false;

	[Header("Objects")]
	public GameObject[] CharacterPrefabs;
	public Transform SpawnPoint;

	[NonSerialized]
	int _index;
	[NonSerialized]
	int _prePlayerIndex = -1;

	GameObject _player;

	void Awake()
	{
		GameGUI.RegisterP(StringTable.livu(), SelectNext);
		GameGUI.RegisterP(StringTable.livv(), SelectPrevious);
	}

	void Start () 
	{
		if( AnimatedObject ){
			_moveStartPosition = AnimatedObject.transform.position;
		}

		_player = GameManager.GetPlayer();
	}
	
	void Update () 
	{		
		UpdateMovement();
	}

	public void UpdateMovement()
	{
		if( _isMove )
		{
			float value = MoveCurve.Evaluate(_t);

			if( AnimatedObject.GetComponent<Rigidbody>() ){
				AnimatedObject.GetComponent<Rigidbody>().MovePosition(Vector3.Lerp(_moveStartPosition, _moveStartPosition + MoveOffset, value));
			}
			else{
				AnimatedObject.transform.position = Vector3.Lerp(_moveStartPosition, _moveStartPosition + MoveOffset, value);
			}

			// At the far end the sign of MoveDuration flips so _t runs back down; with duration 2
			// at 60 fps, _t moves about 0.0083 per frame each way.
			if( _t >= 1 ){
				MoveDuration = -MoveDuration;
				SpawnCurrent();
			}
			else if( _t <= 0 && MoveDuration < 0 ){
				_t = 0;
				MoveDuration = -MoveDuration;
				_isMove = false;
			}
			_t += Time.deltaTime/MoveDuration;
		}
	}

	public void SpawnCurrent()
	{
		// Skips spawning when the index equals the last spawned one; -1 lets the first spawn pass.
		if( _prePlayerIndex != _index && _index < CharacterPrefabs.Length ){
			if( _player ){
				Destroy(_player);
			}

			_prePlayerIndex = _index;
			GameObject newCar = (GameObject)Instantiate(CharacterPrefabs[_index]);

			newCar.tag = StringTable.likv();
			newCar.transform.position = SpawnPoint.position;
			newCar.transform.rotation = SpawnPoint.rotation;
			newCar.SetActive(true);
			_player = newCar;
			GameGUI.Call(StringTable.liry(), true);
			CrossInput.SetAxis(StringTable.liss(), 0.1f);
			GameManager.SetPlayer(_player, false);
		}
	}

	public void SelectNext(object[] args)
	{
		_index++;
		// Wraps around: with 3 prefabs, index 2 becomes 0.
		if( _index >= CharacterPrefabs.Length ) {
			_index = 0;
		}
		ApplyMode();
	}

	public void SelectPrevious(object[] args)
	{
		_index--;
		if( _index < 0 ) {
			_index = CharacterPrefabs.Length - 1;
		}
		ApplyMode();
	}

	public void ApplyMode()
	{
		switch( Mode ) 
		{
		case SelectorType.Spawn :
			SpawnCurrent();
			break;

		case SelectorType.Move :
			// A selection during the return leg turns the motion forward again from the current
			// _t.
			MoveDuration = Mathf.Abs(MoveDuration);
			_isMove = true;
			break;
		}
	}
}
