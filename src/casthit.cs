/*
 * Small value type that groups an index, a distance and a name string.
 */
using UnityEngine;

struct casthit
{
	public int index;
	public float distance;
	public string name;
}
