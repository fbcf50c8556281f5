/*
 * Bridges Lua-scripted guide data to UETutoialSystem and keeps the role's list of completed guide
 * ids. The draw method turns a Lua table of step rows into TutoialData entries, restarts the
 * tutorial system and queues them; drawByMainUI and drawMultipleUIGuide are thin entry points onto
 * it. Guide constants and Lua-side checks are read through LuaSupport calls into the
 * GuideConstants and GuideUtil Lua modules. NeedGuide and CompleteGuide4Obj read and rewrite
 * completedGuides on the shared GameDataManager, while the HasEquip overloads scan hero and
 * inventory equipment.
 */
using UnityEngine;
using CommonUI.UI;
using SLua;
using System.Collections.Generic;
using CommonUI.Gemo;
using CommonUI.Node;
using TalviDexLuaEngine;
using com.GardeVan.Protocol;
using System.Linq;

public class GuideUtil{

	/// <summary>
	/// Builds the steps through draw first, so a non-empty guideIndex installs GuideCommunicateImpl
	/// after any GuideClickImpl that draw set for extended rows, and that later interface is the
	/// one left in place.
	/// </summary>
	public static void drawByMainUI (
		UICompment root, UICompment compmentRoot, LuaTable table, bool interceptTouchEvent, string guideIndex, float[] offset) {

		draw(root, compmentRoot, table, interceptTouchEvent, offset);

		if (!string.IsNullOrEmpty(guideIndex))
		{
			UETutoialSystem.GetInstance().SetCommunicateInterface(new GuideCommunicateImpl(guideIndex));
		}

	}

	public static void drawMultipleUIGuide (
		UICompment root, UICompment compmentRoot, LuaTable table, bool interceptTouchEvent, float[] offset = null) {
		draw(root, compmentRoot, table, interceptTouchEvent, offset);
	}

    /// <summary>
    /// Each row of the 1-based Lua table is one step, and its length selects the layout: 7 or 12
    /// values describe a named target object, while 8 or 13 describe a rectangle in root's local
    /// space. In both layouts the extra five values add tip and image placement. Offset needs at
    /// least two entries and shifts only rectangle rows; masker goes straight to BeginTutoial.
    /// </summary>
    public static void draw(
        UICompment root, UICompment compmentRoot, LuaTable table, bool interceptTouchEvent, float[] offset = null, bool masker = false) {
        List<UETutoialSystem.TutoialData> list = new List<UETutoialSystem.TutoialData>();
		for (int i = 1; i <= table.length; i++) {
			LuaTable luaTable = table[i] as LuaTable;
            // A row shorter than seven values aborts the whole call before the tutorial system is
            // touched, so rows already parsed are dropped and the current tutorial keeps running.
            if (luaTable.length < 7)
            {
                return;
            }
			UETutoialSystem.TutoialData tutoialData = new UETutoialSystem.TutoialData();
			tutoialData.interceptTouchEvent = interceptTouchEvent;

			if (luaTable.length == 7 || luaTable.length == 12) {
				tutoialData.mDataType = UETutoialSystem.TutoialData.DataType.OBJ;
				tutoialData.targetName = luaTable [1].ToString ();
				tutoialData.tutoialCompmentName = luaTable [2].ToString ();
				// Fields 3 and 4 are enum ordinals; Convert.ToInt32 rounds a fractional Lua number
				// before the cast.
				tutoialData.direction = (UETutoialRenderLayer.CompmentDirection)System.Convert.ToInt32 (luaTable [3]);
				tutoialData.touchType = (DisplayStage.TouchType)System.Convert.ToInt32 (luaTable [4]);
				tutoialData.offsetX = System.Convert.ToInt32 (luaTable [5]);
				tutoialData.offsetY = System.Convert.ToInt32 (luaTable [6]);
				tutoialData.tipsContent = luaTable [7].ToString ();

                if(luaTable.length == 12)
                {
                    // Tip and image coordinates pass through Convert.ToInt32 before being stored
                    // as floats, so 12.6 becomes 13.
                    tutoialData.tipLocation = new float[2] { System.Convert.ToInt32(luaTable[8]), System.Convert.ToInt32(luaTable[9]) };
                    tutoialData.imgDirection = System.Convert.ToInt32(luaTable[10]);
                    tutoialData.imgLocation = new float[2] { System.Convert.ToInt32(luaTable[11]), System.Convert.ToInt32(luaTable[12]) };
                    // A nonzero image direction also sets a flag on the Lua role data; each
                    // extended row replaces the communicate interface, so the last such row wins.
                    if(tutoialData.imgDirection != 0)
                        Lua.doString("DataManager.role.ShowChenXiao=true");
                    UETutoialSystem.GetInstance().SetCommunicateInterface(new GuideClickImpl());	
                }
			}
            else if (luaTable.length == 8 || luaTable.length == 13)
            {
                tutoialData.interceptTouchEvent = interceptTouchEvent;
				tutoialData.mDataType = UETutoialSystem.TutoialData.DataType.GOLBAL;
                tutoialData.tutoialCompmentName = luaTable[1].ToString();
                tutoialData.direction = (UETutoialRenderLayer.CompmentDirection)System.Convert.ToInt32(luaTable[2]);
                tutoialData.touchType = (DisplayStage.TouchType)System.Convert.ToInt32(luaTable[3]);

				// The four rectangle values are taken from fields 4 to 7 in table order.
				tutoialData.golbalRect = new Rectangle2D (
					System.Convert.ToInt32 (luaTable [4]),
					System.Convert.ToInt32 (luaTable [5]),
					System.Convert.ToInt32 (luaTable [6]),
					System.Convert.ToInt32 (luaTable [7]));

                // The offset is added in local space before conversion, so x 100 with offset[0] 20
                // becomes local x 120 and is then mapped to global coordinates by
                // root.LocalToGlobal.
                if(offset != null && offset.Length > 1) {
                    tutoialData.golbalRect.x += offset[0];
                    tutoialData.golbalRect.y += offset[1];
                }

				tutoialData.tipsContent = luaTable [8].ToString ();

				tutoialData.golbalRect = root.LocalToGlobal (tutoialData.golbalRect);

                if (luaTable.length == 13)
                {
                    tutoialData.tipLocation = new float[2] { System.Convert.ToInt32(luaTable[9]), System.Convert.ToInt32(luaTable[10]) };
                    tutoialData.imgDirection = System.Convert.ToInt32(luaTable[11]);
                    tutoialData.imgLocation = new float[2] { System.Convert.ToInt32(luaTable[12]), System.Convert.ToInt32(luaTable[13]) };
                    if(tutoialData.imgDirection != 0)
                        Lua.doString("DataManager.role.ShowChenXiao=true");
                    UETutoialSystem.GetInstance().SetCommunicateInterface(new GuideClickImpl());
                }
			}
			list.Add(tutoialData);
		}

		// Ending first clears any running tutorial, and the list is input only after BeginTutoial
		// has attached to root and compmentRoot.
		UETutoialSystem.GetInstance().EndTutoial();
        UETutoialSystem.GetInstance().BeginTutoial(root, compmentRoot, 0, masker);
		UETutoialSystem.GetInstance().InputTutoialOrder(list);
	}

    /// <summary>
    /// Resolves the key to its numeric id, then asks the Lua GuideUtil.need_guide; a result that is
    /// not a boolean makes the unboxing cast throw.
    /// </summary>
    public static bool need_guide(string guideKey)
    {
		return (bool)LuaSupport.CallLuaModuleMethod("GuideUtil", "need_guide", GetGuideConstantsInt(guideKey));

    }

    /// <summary>
    /// The key is appended to "GuideConstants." and evaluated through the GuideConstants module;
    /// int.Parse throws if the resulting text is not an integer.
    /// </summary>
    public static int GetGuideConstantsInt(string guideKey)
    {
		var ret = int.Parse(LuaSupport.CallLuaModuleArg("script.State.StateGuide.GuideConstants", "GuideConstants." + guideKey + "").ToString());

		return ret;
    }

    /// <summary>
    /// Same lookup as GetGuideConstantsInt, returned as text without parsing.
    /// </summary>
    public static string GetGuideConstantsStr(string guideKey)
    {
		var ret = LuaSupport.CallLuaModuleArg("script.State.StateGuide.GuideConstants", "GuideConstants." + guideKey + "").ToString();

		return ret;
    }

    public static bool IsRepeatStoryWhenPvEFailed()
    {
		// bool.Parse accepts true or false in any letter case and throws for anything else.
		var ret = LuaSupport.CallLuaModuleArg("script.State.StateGuide.GuideConstants", "GuideConstants.repeatStoryWhenFailed").ToString();
        return bool.Parse(ret);
    }

    /// <summary>
    /// Guides never run during a runtime battle; otherwise an index is needed until it appears in
    /// completedGuides, and a null or empty list means every guide is needed.
    /// </summary>
    public static bool NeedGuide(int index)
    {
		if(Util.BattleMgr.isRunTimeBattle) {
			return false;
		}

        int[] completedGuides = GameDataManager.Instance.roleData.roleView.completedGuides;
        if (completedGuides == null || completedGuides.Length == 0)
            return true;

        foreach (int guide in completedGuides)
        {

            if (guide == index)
                return false;
        }

        return true;
    }

    /// <summary>
    /// Adds the index once, keeping existing order, then writes a new array back: [3,5] with 7
    /// gives [3,5,7], and with 5 stays [3,5]. Only the local role data changes here.
    /// </summary>
    public static void CompleteGuide4Obj(int index)
    {
        int[] completedGuides = GameDataManager.Instance.roleData.roleView.completedGuides;

        if (completedGuides == null || completedGuides.Length == 0)
        {
            completedGuides = new int[1] { index };
        }
		
        else
        {
            List<int> temp = completedGuides.ToList<int>();
            if (!temp.Contains(index))
                temp.Add(index);
            completedGuides = temp.ToArray();

        }
		GameDataManager.Instance.roleData.roleView.completedGuides = completedGuides;
    }
		
    public static void drawBtnBackGuide(UICompment root)
    {
        // Root is passed twice to the Lua btn_back function.
        LuaSupport.CallLuaModuleMethod("GuideUtil", "btn_back", root, root);
    }

    public static void drawBtnCloseGuide(UICompment root, bool force)
    {
        LuaSupport.CallLuaModuleMethod("GuideUtil", "btn_close", root, root, force);
    }

    //检查武将是否装备
    public static bool HasEquip(HeroData heroData)
    {
        // True as soon as any of the seven slot types reports true; the checks short-circuit in
        // the order listed.
        if (HasEquip(heroData, EquipType.EquipTypeClothes) ||
            HasEquip(heroData, EquipType.EquipTypeDecoration) ||
            HasEquip(heroData, EquipType.EquipTypeHead) ||
            HasEquip(heroData, EquipType.EquipTypeHorse) ||
            HasEquip(heroData, EquipType.EquipTypeShoe) ||
            HasEquip(heroData, EquipType.EquipTypeTreasure) ||
            HasEquip(heroData, EquipType.EquipTypeWeapon))
        {
            return true;
        }
        return false;
    }

    //检查武将是否装备 type有装备
    public static bool HasEquip(HeroData heroData, EquipType type)
    {
        // For a given hero the result is false when the hero already wears an item of that type,
        // and true only when an unassigned inventory item (heroID 0) of the type exists.
        if (heroData != null)
        {
            foreach (EquipsItemData item in heroData.equips)
            {
                if (item != null && item.equipView.type == type)
                {
                    return false;
                }
            }
            foreach (EquipsItemData item in GameDataManager.Instance.equipData.items)
            {
                if (item.heroID == 0 && item.equipView.type == type)
                    return true;
            }
        }
        else
        {
            // Without a hero the same two checks run per hero in list order, but this inventory
            // scan does not filter on heroID; an empty hero list gives false.
            foreach (HeroData herodata in GameDataManager.Instance.roleData.heroList)
            {
                foreach (EquipsItemData item in herodata.equips)
                {
                    if (item != null && item.equipView.type == type)
                    {
                        return false;
                    }
                }
                foreach (EquipsItemData item in GameDataManager.Instance.equipData.items)
                {
                    if (item.equipView.type == type)
                        return true;
                }
            }
        }
        return false;
    }
}
