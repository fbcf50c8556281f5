/*
 * MonoBehaviour with no members of its own, usable as a tag component.
 */
using UnityEngine;

 public class T4MPartSC:MonoBehaviour
{
}
