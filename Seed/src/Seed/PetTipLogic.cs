/*
 * Queues pet and pet-soul awards as ready-made tips and, on each Update, shows them one at a time
 * on MainPetTip for ShowTime seconds. After each tip it hides both tip panels before showing the
 * next. Name, icon and border are resolved from the config tables when a tip is added, so Update
 * only copies them into the view. A single lazily created instance holds the queue and the
 * countdown, and Shutdown clears both.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Seed
{
    /// <summary>
    /// The new pets and pet souls the server gives, shown one after another on the main screen's
    /// pet tip (MainPetTip) for ShowTime seconds each; they wait while that tip is not there.
    /// </summary>
    class PetTipLogic : LogicModel
    {
        private static PetTipLogic instance = null;

        public static PetTipLogic Instance
        {
            get
            {
                // Created on first use; after Shutdown the next access builds a fresh instance
                // with an empty queue.
                if (instance == null)
                {
                    instance = new PetTipLogic();
                }
                return instance;
            }
        }

        private const float ShowTime = 3f;

        /// <summary>
        /// One queued tip: soul picks the pet-soul panel, and num is read only for souls.
        /// </summary>
        private class Tip
        {
            public bool soul;
            public string name;
            public string icon;
            public string border;
            public int num;
        }

        private Queue<Tip> tips = new Queue<Tip>();
        /// <summary>
        /// Seconds the current tip has left on screen; 0 or less means no tip is showing.
        /// </summary>
        private float left = 0f;

        public PetTipLogic()
            : base("PetTip")
        {
        }

        public void AddPet(int petId, int quality)
        {
            Tip tip = new Tip();
            s_pet_evolution_info.s_pet_evolution_info_data evo = CommonTools.getPetEvolution(petId, quality);
            s_pet_info_info.s_pet_info_info_data info = s_pet_info_info.GetDataById(petId);
            // Without an evolution entry, the tip falls back to the pet id as its name and to an
            // empty border.
            tip.name = evo != null ? App.game.multiLangMgr.GetText(evo.name) : petId.ToString();
            tip.border = evo != null ? evo.image_kuang : string.Empty;
            tip.icon = info == null ? string.Empty : info.icon;
            tips.Enqueue(tip);
        }

        public void AddPetSoul(int itemId, int num)
        {
            Tip tip = new Tip();
            s_item_info.s_item_info_data item = s_item_info.GetDataById(itemId);
            tip.soul = true;
            tip.name = item == null ? itemId.ToString() : App.game.multiLangMgr.GetText(item.name);
            tip.icon = item == null ? string.Empty : item.icon;
            // An unknown item gets the quality-1 background, so the border always has a value.
            tip.border = CommonTools.GetItemQualityBg(item == null ? 1 : item.quality);
            tip.num = num;
            tips.Enqueue(tip);
        }

        public override void Update()
        {
            MainPetTip view = MainPetTip.Instance;
            // Without the view, nothing counts down or leaves the queue, so tips wait until the
            // main screen's tip exists.
            if (view == null)
            {
                return;
            }
            if (left > 0f)
            {
                left -= Time.deltaTime;
                // When the time runs out, both panels are hidden by scaling them to zero and the
                // method returns, so the next tip appears on the following frame. With ShowTime 3
                // and 0.5-second frames, a tip stays up for six frames.
                if (left <= 0f)
                {
                    view.Trans_PetTip.localScale = Vector3.zero;
                    view.Trans_PetSoulTip.localScale = Vector3.zero;
                }
                return;
            }
            if (tips.Count == 0)
            {
                return;
            }
            Tip tip = tips.Dequeue();
            left = ShowTime;
            if (tip.soul)
            {
                view.Label_PetSoulName.text = tip.name;
                view.Label_PetSoulNum.text = App.game.multiLangMgr.GetText("obtain_pet_soul", tip.num);
                view.Texture_PetSoulIcon.SetTexture(tip.icon);
                view.Sprite_PetSoulBorder.spriteName = tip.border;
                view.Trans_PetSoulTip.localScale = Vector3.one;
            }
            else
            {
                view.Label_PetName.text = tip.name;
                view.Texture_PetIcon.SetTexture(tip.icon);
                view.Sprite_PetBorder.spriteName = tip.border;
                view.Trans_PetTip.localScale = Vector3.one;
            }
        }

        public override void Shutdown()
        {
            tips.Clear();
            instance = null;
        }
    }
}
