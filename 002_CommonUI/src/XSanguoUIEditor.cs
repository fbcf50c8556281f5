using System;
using CommonUI.UI;

/// <summary>
/// The game's UI editor: builds forms from the layout files that ship beside the client, in
/// ui_edit/ of its folder, so "/ui_edit/xml/a.gui.xml" reads LayoutRoot/ui_edit/xml/a.gui.xml.
/// </summary>
public class XSanguoUIEditor : CommonUI.Editor.UIEditor
{
    public static string LayoutRoot = AppContext.BaseDirectory.TrimEnd('/', '\\');

    private static XSanguoUIEditor sInstance;

    public static new XSanguoUIEditor Instance
    {
        get
        {
            if (sInstance == null || sInstance.mUIRoot != LayoutRoot)
            {
                sInstance = new XSanguoUIEditor(LayoutRoot);
            }
            return sInstance;
        }
    }

    public XSanguoUIEditor(string root)
        : base(root)
    {
    }

    /// <summary>
    /// The layouts are XML (.gui.xml), under the root or at a full path; a missing file gives null.
    /// </summary>
    public override UICompment CreateFromFile(string pFile)
    {
        UICompment ui = LoadXmlFile(pFile);
        if (ui == null)
        {
            Debuger.LogError("layout not found: " + pFile);
        }
        return ui;
    }
}
