/*
 * Cloud mask list that clears and re-requests its contents every time it becomes visible, then
 * sends a chosen entry's name back through delegateMask.
 */
using System;
using System.Collections;

namespace SOLTEVIA.DCUserControl
{
    /// <summary>
    /// 云端蒙板，显示时获取列表
    /// </summary>
    public class UCThemeMask : UCThemeList
    {
        public delegate void delegateThemeMask(int cmd, object info, object data, object data1);

        public delegateThemeMask delegateMask;

        public UCThemeMask()
        {
            // Hiding is ignored; only becoming visible clears the old list, sends command 0 so the
            // owner can supply new data, and redraws.
            this.VisibleChanged += (s, e) =>
            {
                if (!this.Visible)
                    return;
                this.SetList(new ArrayList(), new ArrayList());
                this.delegateMask?.Invoke(0, null, null, null);
                this.Display_Button();
            };
        }

        public void Display_Button()
        {
            // -1 is passed where the local list passes its current theme, and the callback sends
            // the entry's name from myNames, not its index.
            this.ShowButtons(-1, i => this.delegateMask?.Invoke(16, this.myNames[i], null, null));
        }

        public void SetThemeMask(ArrayList images, ArrayList names)
        {
            this.SetList(images, names);
        }
    }
}
