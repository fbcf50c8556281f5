/*
 * Load-tests a server by posting the bytes of a report file to the address typed in the panel, a
 * chosen number of times, and shows the run's wall-clock and per-request timings. A click on the
 * test button reads the file and saves the inputs. With the toggle on, it then starts every
 * request at once; with the toggle off, it chains the requests so each starts when AsynicDeal
 * receives the previous reply. ReportValidate performs one request and passes its elapsed time and
 * reply text to a callback. Both modes share the statistics fields, which each run resets. The
 * next button steps a numeric suffix on the report name and reruns the test.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CMPLib;
using System.IO;
using CDealBase.ConstDefines;

public class PanelReportPressTest : NGUIExtraPanel<PanelReportPressTest>
{

    public UIInput inputIP; // 地址
    public UIInput inputReportName; // 战报名
    public UIInput inputCount; //运行次数

    public UILabel labelError;

    public NGUIExtraButton btnTest; 	// 运行测试
    public NGUIExtraButton btnTestNext; //运行下一组
    public UIToggle toggleSynic; 		//同步异步

    // web数据
    string reportIP = "1";
    /// <summary>
    /// Full path of the report file, resolved when a run starts.
    /// </summary>
    string reportName;
    /// <summary>
    /// Sent as the request body on every request of a run; empty until a file has been read.
    /// </summary>
    byte[] reportBytes = new byte[0];
    int count;
    /// <summary>
    /// Report name with its numeric suffix removed and always ending in '_'; index holds the
    /// suffix, and the next button joins them back as prefix + index.
    /// </summary>
    string prefix;
    int index;
    /// <summary>
    /// Counts replies in chained mode only; the parallel mode counts with a local instead.
    /// </summary>
    int dealIndex;
    bool isSynic;
    /// <summary>
    /// Wall-clock start of the whole run, used for the total time.
    /// </summary>
    float startTime;
    float dealAllTime;
    /// <summary>
    /// Per-request time statistics; the first reply seeds min and max.
    /// </summary>
    float minDealTime, maxDealTime, averageDealTime;
    /// <summary>
    /// Sum of all per-request times, divided by count for the average.
    /// </summary>
    float totalTime;

    public static PanelReportPressTest Show()
    {
        return NGUIExtraPanel<PanelReportPressTest>.CreateShow(true, NGUIExtraPanel<PanelReportPressTest>.GetClassName(), true, null, false, false);
    }

    protected override void starting()
    {
        base.starting();
        // Restores the last saved inputs before any handler can run.
        AutoSaveFillData();
        btnTest.clickCallbacks.Add(OnBtnTest);
        // Registered after OnBtnTest, this handler records the name's prefix and suffix number so
        // the next button can step from them; e.g. if TryGetSurfixNum yields 12 for "report_12",
        // two characters are cut, giving "report_", while "report" just gains "_".
        btnTest.clickCallbacks.Add(delegate(NGUIExtraControl sender)
        {
            prefix = inputReportName.value;
            if (prefix.TryGetSurfixNum(out index))
            {
                prefix = prefix.Substring(0, prefix.Length - index.ToString().Length);
            }
            if (!prefix.EndsWith("_"))
            {
                prefix += "_";
            }
        });

        btnTestNext.clickCallbacks.Add(OnBtnTestNext);

        EventDelegate.Add(toggleSynic.onChange, delegate()
        {
            isSynic = toggleSynic.value;
        });
        // Reads the toggle's current value, because the change handler above only fires on later
        // changes.
        isSynic = toggleSynic.value;
    }

    /// <summary>
    /// With isFill true, this copies stored values into the three inputs; with false, it stores the
    /// inputs back. Empty values are skipped in both directions, so an empty field neither clears a
    /// stored value nor is overwritten by one.
    /// </summary>
    void AutoSaveFillData(bool isFill = true)
    {
        string tempStr;
        SettingData setting = SettingData.Instance;
        if (isFill)
        {
            tempStr = setting.GetStringKeyValue("inputIP");
            if (tempStr.IsNotEmpty())
            {
                inputIP.value = tempStr;
            }
            tempStr = setting.GetStringKeyValue("inputReportName");
            if (tempStr.IsNotEmpty())
            {
                inputReportName.value = tempStr;
            }
            tempStr = setting.GetStringKeyValue("inputCount");
            if (tempStr.IsNotEmpty())
            {
                inputCount.value = tempStr;
            }
        }
        else
        {
            tempStr = inputIP.value;
            if (tempStr.IsNotEmpty())
            {
                setting.SetStringKeyValue("inputIP", tempStr);
            }
            tempStr = inputReportName.value;
            if (tempStr.IsNotEmpty())
            {
                setting.SetStringKeyValue("inputReportName", tempStr);
            }
            tempStr = inputCount.value;
            if (tempStr.IsNotEmpty())
            {
                setting.SetStringKeyValue("inputCount", tempStr);
            }
        }
    }

    void OnBtnTest(NGUIExtraControl sender)
    {
        try
        {
            // Stops coroutines still running from an earlier run, so their callbacks cannot add to
            // this run's statistics.
            StopAllCoroutines();
            startTime = Time.realtimeSinceStartup;
            minDealTime = maxDealTime = averageDealTime = dealAllTime = totalTime = 0;
            dealIndex = 0;
            reportIP = inputIP.value;
            // Resolved against the process's current directory, so a bare name refers to a file
            // there.
            reportName = Path.GetFullPath("./" + inputReportName.value);
            // 加载战报
            // Closed once read, so the report file is not held open (and locked) after the run.
            using (FileStream fs = new FileStream(reportName, FileMode.Open, FileAccess.Read))
            {
                labelError.text = "战报大小:" + fs.Length.ToKB();
                Debuger.LogError(labelError.text);
                reportBytes = fs.ToArray();
            }
            count = inputCount.value.ParseToInt();
            // Runs only after the file was read; a missing file throws into the catch below and
            // leaves the stored values unchanged.
            AutoSaveFillData(false);

            #region SYNIC

            if (isSynic)
            {
                int i = 0;
                // Shared by every callback of this run through the closure; it counts every reply,
                // failed ones included, and the last reply to arrive writes the summary.
                int successCount = 0;
                for (i = 0; i < count; i++)
                {
                    StartCoroutine(ReportValidate(delegate(float dealTime, string result)
                    {
                        totalTime += dealTime;
                        successCount++;
                        if (successCount == 1)
                        {
                            minDealTime = maxDealTime = averageDealTime = dealTime;
                        }
                        else
                        {
                            if (dealTime < minDealTime)
                            {
                                minDealTime = dealTime;
                            }
                            if (dealTime > maxDealTime)
                            {
                                maxDealTime = dealTime;
                            }
                        }
                        // 大于等于count 次
                        if (successCount >= count)
                        {
                            // Example: count 4 with request times 0.2, 0.3, 0.5 and 0.4 s gives
                            // totalTime 1.4, average 0.35, min 0.2 and max 0.5; if the last reply
                            // comes 0.6 s after the click, the second figure is 0.6 / 4 = 0.15 s.
                            dealAllTime = Time.realtimeSinceStartup - startTime;
                            averageDealTime = totalTime / count;
                            // Only the last reply is shown; it is expected to be a JSON object
                            // with "result" and "reason" keys.
                            object reply = MiniJSON.Json.Deserialize(result);
                            Dictionary<string, object> objDic = reply as Dictionary<string, object>;
                            string resultStr = string.Format("\n执行结果:{5}\n总时间:{0}秒\n平均时间:{1}秒\n最小处理时间:{2}秒\n最大处理时间:{3}秒\n平均处理时间;{4}秒 ",
                                dealAllTime, dealAllTime / count, minDealTime, maxDealTime, averageDealTime, objDic["result"] + "," + objDic["reason"]);
                            labelError.text += resultStr;
                        }
                    }));
                }
            }
            else
            {
                // Starts only the first request; AsynicDeal starts each one after it.
                StartCoroutine(ReportValidate(AsynicDeal));
            }
            #endregion


        }
        catch (System.Exception ex)
        {
            labelError.text = ex.ToString();
            Debuger.LogError(ex);
        }
    }

    /// <summary>
    /// Chained-mode callback that folds one reply into the statistics and starts the next request
    /// until dealIndex reaches count, so only one request is in flight at a time. The final reply
    /// formats the same summary as the parallel path.
    /// </summary>
    void AsynicDeal(float dealTime, string result)
    {
        dealIndex++;
        if (dealIndex == 1)
        {
            totalTime = minDealTime = maxDealTime = averageDealTime = dealTime;
        }
        else
        {
            totalTime += dealTime;
            minDealTime = Mathf.Min(minDealTime, dealTime);
            maxDealTime = Mathf.Max(maxDealTime, dealTime);
        }
        if (dealIndex < count)
        {
            StartCoroutine(ReportValidate(AsynicDeal));
        }
        else
        {
            dealAllTime = Time.realtimeSinceStartup - startTime;
            averageDealTime = totalTime / count;
            object reply = MiniJSON.Json.Deserialize(result);
            Dictionary<string, object> objDic = reply as Dictionary<string, object>;
            string resultStr = string.Format("\n执行结果:{5}\n总时间:{0}秒\n平均时间:{1}秒\n最小处理时间:{2}秒\n最大处理时间:{3}秒\n平均处理时间;{4}秒 ",
                    dealAllTime, dealAllTime / count, minDealTime, maxDealTime, averageDealTime, objDic["result"] + "," + objDic["reason"]);
            labelError.text += resultStr;
            Debuger.LogError(dealAllTime);
        }
    }

    IEnumerator ReportValidate(System.Action<float, string> callback)
    {
        // Giving WWW a body makes it a POST of reportBytes to reportIP; the using disposes it
        // after the callback returns.
        using (WWW www = new WWW(reportIP, reportBytes))
        {
            // Times this request only; the field of the same name times the whole run.
            float startTime = Time.realtimeSinceStartup;
            yield return www;
            Debuger.LogError(www.text);
            if (www.error.IsNotNull())
            {
                Debuger.LogError(www.error);
                labelError.text = www.error;
            }
            float dealTime = Time.realtimeSinceStartup - startTime;
            // Called even when the request failed, with whatever text arrived, so both counters
            // still reach count.
            callback(dealTime, www.text);
        }
    }


    /// <summary>
    /// With no prefix yet, this derives the prefix and suffix from the current name and reruns that
    /// same number; after that, each click adds one to index. Example: with prefix "report_" and
    /// index 3, the name becomes "report_4" and the test runs on that file.
    /// </summary>
    void OnBtnTestNext(NGUIExtraControl sender)
    {
        if (prefix.IsNullOrEmpty())
        {
            prefix = inputReportName.value;
            if (prefix.TryGetSurfixNum(out index))
            {
                prefix = prefix.Substring(0, prefix.Length - index.ToString().Length);
            }
            if (!prefix.EndsWith("_"))
            {
                prefix += "_";
            }
        }
        else
        {
            index++;
        }
        inputReportName.value = prefix + index;
        // Calling OnBtnTest directly skips the button's prefix handler, so prefix and index keep
        // stepping.
        OnBtnTest(null);
    }

}
