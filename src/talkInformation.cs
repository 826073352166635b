/*
 * Serializable data for one talk line: a face material, a texture name, a bool flag and a name.
 */
using UnityEngine;

[System.Serializable]
public class talkInformation
{
	public Material face;
	public string talk_texture;
	public bool character;
	public string name;
}
