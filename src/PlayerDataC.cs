/*
 * Serializable field bundle holding two game objects, description data, a texture and a name.
 */
using Bayat.Core;
using UnityEngine;

[System.Serializable]
public class PlayerDataC
{
	public GameObject playerPrefab;
	public GameObject characterSelectModel;
	public TextDialogue description;
	public Texture2D guiDescription;
	/// <summary>
	/// Defaults to empty rather than null.
	/// </summary>
	public string playerName = string.Empty;
}
