/*
 * Runs the "Product" window, which lists dungeon entries held by the Product component. Start asks
 * Product to gather the entries. Buttons P0 to P5 select an entry by fixed index through
 * SetActiveFuben. Product_Close closes and unregisters the frame. UnRegisteEvents removes every
 * binding and resets the selected entry's UpDown offset to 77 before dropping the selection.
 * Several handlers have empty bodies.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
namespace Seed{
	class ProductFrame : GUIFrame
	{
        private List<GameObject> packageList;
		public long start;
		public ProductFrame ()
		{
		}
		public static ProductFrame Instance = null;
        public static void Register()
        {
            App.game.guiMgr.RegisterFrame<ProductFrame>("Product");
        }

        public static void UnRegister()
        {
            App.game.guiMgr.UnRegisterFrame("Product", false);
        }
		public override void RegisterEvents ()
		{
			Instance = this;
            // Each P handler ignores its message and passes its own fixed index, 0 to 5, to
            // SetActiveFuben.
            App.game.guiMgr.RegisterEvent("Product_P0", new GUIMgr.ButtonEvent(Product_P0));   
            App.game.guiMgr.RegisterEvent("Product_P1", new GUIMgr.ButtonEvent(Product_P1));   
            App.game.guiMgr.RegisterEvent("Product_P2", new GUIMgr.ButtonEvent(Product_P2));   
            App.game.guiMgr.RegisterEvent("Product_P3", new GUIMgr.ButtonEvent(Product_P3));  
            App.game.guiMgr.RegisterEvent("Product_P4", new GUIMgr.ButtonEvent(Product_P4));   
            App.game.guiMgr.RegisterEvent("Product_P5", new GUIMgr.ButtonEvent(Product_P5));
			App.game.guiMgr.RegisterEvent ("Product_Select", new GUIMgr.ButtonEvent (Product_Select));
			App.game.guiMgr.RegisterEvent ("Product_Close",new GUIMgr.ButtonEvent(Product_Close));
			App.game.guiMgr.RegisterEvent ("Product_product0",new GUIMgr.ButtonEvent(Product_Product0));
			App.game.guiMgr.RegisterEvent ("Product_product1",new GUIMgr.ButtonEvent(Product_Product1));
			App.game.guiMgr.RegisterEvent ("Product_product2",new GUIMgr.ButtonEvent(Product_Product2));
            App.game.guiMgr.RegisterEvent("Product_product3", new GUIMgr.ButtonEvent(Product_Product3));

			
			App.game.guiMgr.RegisterEvent ("Product_buy",new GUIMgr.ButtonEvent(Product_Buy));
			App.game.guiMgr.RegisterEvent ("Product_Cannel",new GUIMgr.ButtonEvent(Product_Cannel));
			
			// The frame's generic close event goes to Product_Cannel, not to Product_Close.
			App.game.guiMgr.RegisterCloseEvent("Product",new GUIMgr.ButtonEvent(Product_Cannel));
		}
		public override void UnRegisteEvents ()
		{
			Instance = null;
            App.game.guiMgr.UnRegisterEvent("Product_P0");      
            App.game.guiMgr.UnRegisterEvent("Product_P1");      
            App.game.guiMgr.UnRegisterEvent("Product_P2");      
            App.game.guiMgr.UnRegisterEvent("Product_P3");
            App.game.guiMgr.UnRegisterEvent("Product_P4");
            App.game.guiMgr.UnRegisterEvent("Product_P5");      
			App.game.guiMgr.UnRegisterEvent ("Product_Select");
			App.game.guiMgr.UnRegisterEvent ("Product_Close");
			App.game.guiMgr.UnRegisterEvent ("Product_product0");
			App.game.guiMgr.UnRegisterEvent ("Product_product1");
			App.game.guiMgr.UnRegisterEvent ("Product_product2");
            App.game.guiMgr.UnRegisterEvent("Product_product3");
			
			App.game.guiMgr.UnRegisterEvent ("Product_buy");
			App.game.guiMgr.UnRegisterEvent ("Product_Cannel");
			App.game.guiMgr.UnRegisterCloseEvent ("Product");
            
            // The selected entry's UpDown yoffset is set to 77 and the selection is cleared, so no
            // entry stays selected once the frame's events are removed.
            if (Product.Instance.SelectFuBen != null)
            {
                Product.Instance.SelectFuBen.GetComponent<UpDown>().yoffset = 77f;
                Product.Instance.SelectFuBen = null;
            }
		}
		
       

        public override void Start()
        {
            base.Start();
            // Product.Instance must already exist when Start runs, because the entries are
            // gathered here.
            Product.Instance.GetAllFuBenItem();
        }
		
		public override void Update ()
		{
			base.Update();
		}
		void Product_Close(string msg)
        {
			App.game.guiMgr.CloseFrame("Product");
            UnRegister();
			
		}

        void Product_P0(string mgs)
        {
            Product.Instance.SetActiveFuben(0);
        }
        void Product_P1(string mgs)
        {
            Product.Instance.SetActiveFuben(1);
        }
        void Product_P2(string mgs)
        {
            Product.Instance.SetActiveFuben(2);
        }
        void Product_P3(string mgs)
        {
            Product.Instance.SetActiveFuben(3);
        }
        void Product_P4(string mgs)
        {
            Product.Instance.SetActiveFuben(4);
        }
        void Product_P5(string mgs)
        {
            Product.Instance.SetActiveFuben(5);
        }
		void Product_Select(string msg)
        {
          

		}
		void Product_Product0(string msg)
		{
          
		}
		void Product_Product1(string msg)
		{
         
		}
		void Product_Product2(string msg)
		{
          
		}
        void Product_Product3(string msg)
        {
         
        }
		void Product_Buy(string msg)
		{
        
		}

        /// <summary>
        /// Takes a bool; ShowFrame runs before GetFrame. It casts the frame to MessageInput and has
        /// its CreateDialog component build dialog 59000008.
        /// </summary>
        void Product_Buy(bool flag)
        {
            App.game.guiMgr.ShowFrame ("MessageInput");
            MessageInput fr =(MessageInput)  App.game.guiMgr.GetFrame ("MessageInput");
            fr.gameObject.GetComponent<CreateDialog>().Create(59000008);
        }
		void Product_Cannel(string msg)
		{
		
		}
        public void SetPrice()
        {

        }
    }
}
