/*
 * Debug panel for building a test battle from typed unit slots or replaying saved battle reports.
 * Four input arrays hold our side's and the enemy's formation and rescue slots; each entry is a
 * template ID, optionally followed by a comma and a formation speed. IsValidate turns the entries
 * into the four unit lists, which the play buttons hand to the battle manager before the panel
 * destroys itself. SetPrefs stores slot values in SettingData under per-slot keys, and
 * AutoFillClearData reads them back at start. The replay buttons read report files from the
 * storage directory and then switch to PanelRuntimeControl.
 */
using UnityEngine;
using System.Collections.Generic;
using GardeVanCommon.Plugin;
using System.IO;
using CMPLib;
using XSanguoClient;
using XSanguoClient.Battle;

public class PanelRuntime : NGUIExtraPanel<PanelRuntime>
{

    public UIInput[] ourFormate;
    public UIInput[] ourRescue;
    public UIInput[] enemyFormate;
    public UIInput[] enemyRescue;
    public UILabel labError;
    public NGUIExtraButton btnPlayNormal;
    public NGUIExtraButton btnPlayRecord;
    public NGUIExtraButton btnReplayRuntime;
    public NGUIExtraButton btnReplayValidate;
    public NGUIExtraButton btnReplayPVP;

    public NGUIExtraButton btnClearData;

    public NGUIExtraButton btnExchange;

    public UIInput inputFill;
    public NGUIExtraButton btnReplayFill;

    /// <summary>
    /// Rebuilt from the inputs on every IsValidate call and passed on only after it returns true.
    /// </summary>
    List<XSanguoUnitDimic> ourFormateUnitDimicList = new List<XSanguoUnitDimic>();
    List<XSanguoUnitDimic> ourRescueUnitDimicList = new List<XSanguoUnitDimic>();
    List<XSanguoUnitDimic> enemyFormateUnitDimicList = new List<XSanguoUnitDimic>();
    List<XSanguoUnitDimic> enemyRescueUnitDimicList = new List<XSanguoUnitDimic>();

    public static PanelRuntime Show()
    {
        return NGUIExtraPanel<PanelRuntime>.CreateShow(true, "PanelRuntime", true, null, false, false);
    }

    protected override void starting()
    {
        base.starting();
        // Restores the saved slot values before the buttons are wired.
        AutoFillClearData(false);
        Util.SetBattleCamera();
        btnClearData.clickCallbacks.Add(OnBtnClearDataClick);
        btnPlayNormal.clickCallbacks.Add(OnBtnPlayNormalClick);
        btnPlayRecord.clickCallbacks.Add(OnBtnPlayRecordClick);
        btnReplayRuntime.clickCallbacks.Add(ClickBtnReplayRuntime);
        btnReplayValidate.clickCallbacks.Add(ClickBtnReplayValidate);
        btnReplayPVP.clickCallbacks.Add(OnBtnReplayPVPClick);
        btnExchange.clickCallbacks.Add(OnBtnExchangeClick);
        btnReplayFill.clickCallbacks.Add(OnBtnReplayFillClick);
        TransparentBlack.Instance.PreGameObject();
    }

    /// <summary>
    /// Returns null for an empty slot so callers skip it. Otherwise the first comma field is the
    /// template ID and an optional second one is the formation speed; e.g. "1001,1.5" gives
    /// template 1001 at speed 1.5. A non-numeric field makes Parse throw.
    /// </summary>
    XSanguoUnitDimic GetUnitDimic(UIInput input)
    {
        XSanguoUnitDimic result = null;
        string str = input.value;
        if (!string.IsNullOrEmpty(str))
        {
            result = new XSanguoUnitDimic();
            string[] strArr = str.Split(',');
            result.templateID = int.Parse(strArr[0]);
            // An unknown ID leaves prop null, so IsValidate reports it (reading the missing
            // template's Properties threw before the check).
            CommonAI.Zone.UnitInfo info = Util.BattleMgr.TemplatesMgr.getUnit(result.templateID);
            result.prop = info == null ? null : info.Properties as GardeVanUnitProperties;
            if (result.prop != null)
            {
                result.prop.HPMax = result.prop.HP;
            }
            if (strArr.Length > 1)
            {
                result.FormateSpeed = float.Parse(strArr[1]);
            }
        }
        return result;
    }

    /// <summary>
    /// Stores every non-null slot, empty ones included, under the keys AutoFillClearData reads, so
    /// a slot cleared before a battle stays cleared at the next start.
    /// </summary>
    void SetPrefs()
    {

        for (int i = 0; i < ourFormate.Length; i++)
        {
            if (ourFormate[i] != null)
            {
                SettingData.Instance.SetStringKeyValue("Our_formate_" + i, ourFormate[i].value);
            }
        }
        for (int i = 0; i < ourRescue.Length; i++)
        {
            if (ourRescue[i] != null)
            {
                SettingData.Instance.SetStringKeyValue("Our_Rescue_" + i, ourRescue[i].value);
            }
        }

        for (int i = 0; i < enemyFormate.Length; i++)
        {
            if (enemyFormate[i] != null)
            {
                SettingData.Instance.SetStringKeyValue("Enemy_formate_" + i, enemyFormate[i].value);
            }
        }
        for (int i = 0; i < enemyRescue.Length; i++)
        {
            if (enemyRescue[i] != null)
            {
                SettingData.Instance.SetStringKeyValue("Enemy_Rescue_" + i, enemyRescue[i].value);
            }
        }
    }

    /// <summary>
    /// Clears and rebuilds all four lists, returning false at the first our-formation slot whose
    /// template ID is invalid, or when either side has no formation unit.
    /// </summary>
    bool IsValidate()
    {
        labError.text = string.Empty;
        ourFormateUnitDimicList.Clear();
        ourRescueUnitDimicList.Clear();
        enemyFormateUnitDimicList.Clear();
        enemyRescueUnitDimicList.Clear();
        XSanguoUnitDimic unitDimic;
        for (int i = 0; i < ourFormate.Length; i++)
        {
            unitDimic = GetUnitDimic(ourFormate[i]);
            if (unitDimic != null)
            {
                // Force 0 marks our side and 1 the enemy; formation units keep their slot number
                // as index.
                unitDimic.force = 0;
                unitDimic.index = i;
                if (!unitDimic.isValidateTemplateID)
                {
                    labError.text = string.Format("单位模板ID {0} 不存在,无效ID . ", unitDimic.templateID);
                    return false;
                }
                ourFormateUnitDimicList.Add(unitDimic);
            }
        }
        for (int i = 0; i < ourRescue.Length; i++)
        {
            unitDimic = GetUnitDimic(ourRescue[i]);
            if (unitDimic != null)
            {
                unitDimic.force = 0;
                // Rescue slot i gets i + 9 as both index and rescueIndex; e.g. slot 0 becomes 9
                // and slot 2 becomes 11.
                unitDimic.rescueIndex = unitDimic.index = i + 9;
                ourRescueUnitDimicList.Add(unitDimic);
            }
        }
        for (int i = 0; i < enemyFormate.Length; i++)
        {
            unitDimic = GetUnitDimic(enemyFormate[i]);
            if (unitDimic != null)
            {
                unitDimic.force = 1;
                unitDimic.index = i;
                enemyFormateUnitDimicList.Add(unitDimic);
            }
        }
        for (int i = 0; i < enemyRescue.Length; i++)
        {
            unitDimic = GetUnitDimic(enemyRescue[i]);
            if (unitDimic != null)
            {
                unitDimic.force = 1;
                unitDimic.rescueIndex = unitDimic.index = i + 9;
                enemyRescueUnitDimicList.Add(unitDimic);
            }
        }

        // Each side needs at least one formation unit; the rescue lists may stay empty.
        if (ourFormateUnitDimicList.Count <= 0 || enemyFormateUnitDimicList.Count <= 0)
        {
            labError.text = " 任一方势力不能全为空!";
            return false;
        }
        return true;
    }

    /// <summary>
    /// With isClear false, this fills every non-null slot and the fill-file name from SettingData;
    /// with true, it empties them. Clearing leaves the stored values in place until SetPrefs or the
    /// fill button writes them again.
    /// </summary>
    void AutoFillClearData(bool isClear = false)
    {
        for (int i = 0; i < ourFormate.Length; i++)
        {
            if (ourFormate[i] != null)
            {
                if (isClear)
                {
                    ourFormate[i].value = string.Empty;
                }
                else
                {
                    ourFormate[i].value = SettingData.Instance.GetStringKeyValue("Our_formate_" + i);
                }
            }
        }

        for (int i = 0; i < ourRescue.Length; i++)
        {
            if (ourRescue[i] != null)
            {
                if (isClear)
                {
                    ourRescue[i].value = string.Empty;
                }
                else
                {
                    ourRescue[i].value = SettingData.Instance.GetStringKeyValue("Our_Rescue_" + i);
                }
            }
        }

        for (int i = 0; i < enemyFormate.Length; i++)
        {
            if (enemyFormate[i] != null)
            {
                if (isClear)
                {
                    enemyFormate[i].value = string.Empty;
                }
                else
                {
                    enemyFormate[i].value = SettingData.Instance.GetStringKeyValue("Enemy_formate_" + i);
                }

            }
        }
        for (int i = 0; i < enemyRescue.Length; i++)
        {
            if (enemyRescue[i] != null)
            {
                if (isClear)
                {
                    enemyRescue[i].value = string.Empty;
                }
                else
                {
                    enemyRescue[i].value = SettingData.Instance.GetStringKeyValue("Enemy_Rescue_" + i);
                }
            }
        }

        if (isClear)
        {
            inputFill.value = string.Empty;
        }
        else
        {
            inputFill.value = SettingData.Instance.GetStringKeyValue("inputFill");
        }

    }

    /// <summary>
    /// Saves the slots only after they validate, then hands the lists to the battle manager and
    /// removes the panel. The record button differs only in passing true for both trailing flags.
    /// </summary>
    void OnBtnPlayNormalClick(NGUIExtraControl sender)
    {
        if (IsValidate())
        {
            SetPrefs();
            Util.BattleMgr.InitRuntime(ourFormateUnitDimicList, ourRescueUnitDimicList, enemyFormateUnitDimicList, enemyRescueUnitDimicList, false, false);
            GameObject.Destroy(gameObject);
        }
    }

    void OnBtnPlayRecordClick(NGUIExtraControl sender)
    {
        if (IsValidate())
        {
            SetPrefs();
            Util.BattleMgr.InitRuntime(ourFormateUnitDimicList, ourRescueUnitDimicList, enemyFormateUnitDimicList, enemyRescueUnitDimicList, true, true);
            GameObject.Destroy(gameObject);
        }
    }

    void ClickBtnReplayRuntime(NGUIExtraControl sender)
    {
        // The paths join with '/', which every platform reads ("\\" named a file "Storage\\reports"
        // off Windows), and the streams are closed once the replay has read them.
        using (FileStream stream = new FileStream(ProjectSystem.StorageDir + "/reports/Report_Replay.zip", FileMode.Open, FileAccess.Read))
        using (MemoryStream mmStream = new MemoryStream())
        {
            // Decompresses the whole report into memory; the seek rewinds the memory stream, which
            // the write left at its end, so the replay reads from the first byte.
            stream.ExtDecompressToGZip(mmStream);
            mmStream.Seek(0, SeekOrigin.Begin);

            Util.BattleMgr.BattleRuntimeReplay(mmStream, false);
        }
        // Not reached if opening the file throws, so the panel then stays open.
        GameObject.Destroy(gameObject);
        PanelRuntimeControl.Show();
    }

    void ClickBtnReplayValidate(NGUIExtraControl sender)
    {
        using (FileStream fs = new FileStream(ProjectSystem.StorageDir + "/reports/Report_Validate.zip", FileMode.Open, FileAccess.Read))
        using (MemoryStream mmStream = new MemoryStream())
        {
            // Logs the compressed and decompressed sizes; the replay otherwise matches the runtime
            // one except that its flag is true.
            Debuger.LogError(fs.Length);
            fs.ExtDecompressToGZip(mmStream);
            Debuger.LogError(mmStream.Length);
            mmStream.Seek(0, SeekOrigin.Begin);
            Util.BattleMgr.BattleRuntimeReplay(mmStream, true);
        }

        GameObject.Destroy(gameObject);
        PanelRuntimeControl.Show();
    }

    void OnBtnReplayPVPClick(NGUIExtraControl sender)
    {
        using (FileStream stream = new FileStream(ProjectSystem.StorageDir + "/reports/Report_Generate.zip", FileMode.Open, FileAccess.Read))
        {
            // This report is passed on as the raw file stream, without decompression.
            Util.BattleMgr.BattleRuntimeReplay(stream, false);
        }
        GameObject.Destroy(gameObject);
        PanelRuntimeControl.Show();
    }

    void OnBtnReplayFillClick(NGUIExtraControl sender)
    {
        // The name is saved before the file is opened, so it is remembered even when FileStream
        // throws on a missing file.
        SettingData.Instance.SetStringKeyValue("inputFill", inputFill.value);
        using (FileStream fs = new FileStream(ProjectSystem.StorageDir + "/" + inputFill.value, FileMode.Open, FileAccess.Read))
        {
            ReplayFill(fs);
        }
    }

    /// <summary>
    /// Reads a wrapped report: a 4-byte total length that must equal the file length minus 4, then
    /// a 4-byte offset origin, with the report itself starting at byte origin + 8. If any check
    /// fails, the whole file is replayed from its start instead. Example: a 108-byte file with
    /// allLength 104 and origin 20 gives bySize 80 and a seek to 28, leaving exactly 80 bytes.
    /// </summary>
    void ReplayFill(FileStream fs)
    {
        // Fewer than 8 bytes cannot hold both headers.
        if (fs.Length < 8)
        {
            Debuger.LogError(" stream.Length < 8,not right formate ");
            fs.Seek(0, SeekOrigin.Begin);
            Util.BattleMgr.BattleRuntimeReplay(fs, false);
            return;
        }

        int origin = 0, allLength = 0, bySize = 0;
        byte[] buffer = new byte[4];
        fs.Read(buffer, 0, 4);
        allLength = buffer.ParseToInt();
        if (allLength + 4 != fs.Length)
        {
            Debuger.LogError(" stream.Length != allLength + 4");
            // The first Read moved the position, so it is rewound before the fallback replay.
            fs.Seek(0, SeekOrigin.Begin);
            Util.BattleMgr.BattleRuntimeReplay(fs, false);
            return;
        }
        fs.Read(buffer, 0, 4);
        origin = buffer.ParseToInt();
        // Bytes left after the second header and the origin gap; a negative result means origin
        // points past the end.
        bySize = allLength - origin - 4;
        if (bySize < 0)
        {
            Debuger.LogError(" reportCount < 0 ");
            fs.Seek(0, SeekOrigin.Begin);
            Util.BattleMgr.BattleRuntimeReplay(fs, false);
            return;
        }

        fs.Seek(origin + 8, SeekOrigin.Begin);
        Util.BattleMgr.BattleRuntimeReplay(fs, false);
    }

    void OnBtnClearDataClick(NGUIExtraControl sender)
    {
        AutoFillClearData(true);
    }

    /// <summary>
    /// Swaps our and enemy formation values slot by slot and leaves rescue slots as they are. It
    /// indexes enemyFormate with every index of ourFormate, so that array must be at least as long.
    /// </summary>
    void OnBtnExchangeClick(NGUIExtraControl sender)
    {
        string temp = string.Empty;
        for (int i = 0; i < ourFormate.Length; i++)
        {
            temp = ourFormate[i].value;
            ourFormate[i].value = enemyFormate[i].value;
            enemyFormate[i].value = temp;
        }
    }
}
