/*
 * Base class for one UI frame under a root GameObject: subclasses override the empty lifecycle and
 * event hooks, Active shows or hides that root, and GetDepth scans the root's panels for their
 * highest depth.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Seed
{
	internal class GUIFrame
    {
		protected GameObject root = null;
		public GameObject Root { get ; set ;}
		public int	increase_depth				= 0;
		
		protected bool		oldEnable			= false;
		public bool	OldEnable
		{
			get { return oldEnable; }
		}

        protected List<bool> activelist = new List<bool>();
		public bool Active
		{
			get { return Root.active; }
			set 
			{
				if (Root == null)
					return;
				
				// SetActive runs only when the state changes, so assigning the current value does
				// nothing.
				if (Root.active!=value)
				{
					if (value)
						Root.SetActive(true);
					else 
						Root.SetActive(false);
				}
			}
		}
		
		/// <summary>
		/// The base frame always reports enabled and ignores any assignment.
		/// </summary>
		public virtual	bool	Enable  
		{ 
			get { return true; }
			set { ; }
		}
		public virtual void RegisterEvents()
		{

		}
		public virtual void	UnRegisteEvents()
		{

		}
		public virtual	void	Start()
		{
			
		}
		public virtual void Shutdown()
		{
			
		}
		public virtual void	Update()
		{
			
		}
        public virtual void GUIUpdate()
        {

        }
		public virtual void FixedUpdate()
		{
			
		}
        public virtual void LateUpdate()
        {

        }
		public virtual	void Release()
		{
			
		}
        /// <summary>
        /// 获取Frame的最大深度
       /// </summary>
        public int GetDepth()
        {

            // Root是每个UIFrame的根节点
            UIPanel[] panels = Root.transform.GetComponentsInChildren<UIPanel>(true);
            int depth = 0;

            // Inactive child panels are counted too, because of the true argument above. With no
            // panels, or with every depth at or below zero, the result stays 0. For example,
            // depths 3, 7 and 5 give 7.
            for (int i = 0; i<panels.Length; i++)
            {

                if (depth < panels[i].depth) {

                    depth = panels[i].depth;
                }

            }
            return depth;

        }



	}
}
