/*
 * Local theme list: the owner supplies thumbnails, names and the current theme through
 * SetThemeLocal, and Reset_Button asks for a refresh and then draws the buttons.
 */
using System;
using System.Collections;

namespace SOLTEVIA.DCUserControl
{
    /// <summary>
    /// 本地主题
    /// </summary>
    public class UCThemeLocal : UCThemeList
    {
        public delegate void delegateThemeLocal(int cmd, object info, object data, object data1);

        public delegateThemeLocal delegateLocal;

        private int myTheme = 0;

        public void Reset_Button()
        {
            this.delegateLocal?.Invoke(0, null, null, null);
            // Command 0 goes first so the owner can refill the list and myTheme before the buttons
            // are drawn; a chosen entry is sent as command 16 with its index.
            this.ShowButtons(this.myTheme, i => this.delegateLocal?.Invoke(16, i, null, null));
        }

        public void SetThemeLocal(ArrayList images, ArrayList names, int theme)
        {
            this.SetList(images, names);
            this.myTheme = theme;
        }
    }
}
