/*
 * Plain data holder pairing a network id with an ActorBloodItem, its parent, VIP and title
 * objects, and an offset.
 */
using UnityEngine;

namespace Seed
{
	public class ActorBloodInfo
	{
		public Vector3 offset = Vector3.zero;

		public long netId;

		public GameObject parent;

		public ActorBloodItem gameobject;

		public GameObject VIP;

		public GameObject Title;
	}
}
