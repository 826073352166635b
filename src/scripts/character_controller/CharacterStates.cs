/*
 * Declares an empty serializable Unity component with no fields, methods or behaviour.
 */
using UnityEngine;

[System.Serializable]
public class CharacterStates : MonoBehaviour {
}
