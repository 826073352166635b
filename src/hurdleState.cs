/*
 * An empty component; attaching it adds no behavior of its own.
 */
using UnityEngine;

[System.Serializable]
public class hurdleState : MonoBehaviour {
}
