/*
 * Declares a parameterless void handler delegate and the set of game stages.
 */
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Runtime.Serialization.Formatters.Binary;

public delegate void OnStateChangeHandler ();	

public enum GameStage {
	NullState,
	Intro,
	MainMenu,
	Game
};
