/*
 * Bundles one hit's data: the attacking actor, a rotation, the skill id and the defending actors.
 */
using lib;
using UnityEngine;
using System.Collections.Generic;

namespace Seed
{
    public class HurtInfo
    {
        public Actor attacker = new Actor();
        public Quaternion rotation = new Quaternion(100, 100, 100, 100);
        public int skillId = 0;//技能ID
        public List<Actor> defensers = new List<Actor>();
    }
}
