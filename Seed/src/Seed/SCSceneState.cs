/*
 * Sets up a scene with no local player. On start, the object named "Cube" is moved to the "cube"
 * layer; if Find returns null, setting the layer throws. SamsaraReward is a plain record of an
 * item reward: id, count, type and floor.
 */
using UnityEngine;
using guild;

namespace Seed
{
    class SCSceneState : SceneState
    {
        public SCSceneState(string name, SceneMgr mgr)
            : base(name, mgr)
        {
        }

        public override void Start()
        {
            base.Start();
            GameObject model = GameObject.Find("Cube");
            
            model.layer = LayerMask.NameToLayer("cube");
        }

        /// <summary>
        /// The local player does not stand in this scene.
        /// </summary>
        public override void InitRole()
        {
        }
    }

    public class SamsaraReward
    {
        public int item_id;
        public int item_num;
        public lib.ItemType item_type;
        public int floor;
    }

}
