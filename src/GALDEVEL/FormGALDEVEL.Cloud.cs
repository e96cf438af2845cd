/*
 * Keeps local PNG theme caches in step with listings on an FTP server, turns them into in-memory
 * bitmaps for the theme picker, downloads single GIF animations, and lets the user load a local
 * PNG overlay. The branch chosen in every method follows the same order of screen flags:
 * is320x320, is240x240, is480x480, then directionB 0 or 180, otherwise the remaining layout, and
 * each branch uses its own pair of remote directory and local cache directory. CheakWebFile calls
 * GetFileList and DownLoadFile, and those build every request through FtpUri and FtpCredential,
 * which read the executable's configuration file on each call. Network failures surface as null or
 * false, not exceptions, so callers decide what to skip.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using SOLTEVIA.DCUserControl;

namespace SOLTEVIA.GALDEVEL
{
    public partial class FormGALDEVEL : System.Windows.Forms.Form
    {
        #region Web主题
        /// <summary>
        /// Returns false with nameArray emptied if the listing cannot be read or has no entry
        /// containing "update". Otherwise it syncs the local cache for the active resolution and
        /// filters nameArray by mode. It then fills imageArray with one bitmap per remaining name,
        /// so that index i in imageArray matches index i in nameArray.
        /// </summary>
        private bool CheakWebFile(int mode, System.Collections.ArrayList imageArray, System.Collections.ArrayList nameArray)
        {
            // Set only when the listing contains an entry with "update". Such an entry acts as a
            // version marker, and without one nothing is synced or loaded.
            bool isGetNewFile = false;
            string[] ftpFiles = GetFileList();
            if (ftpFiles == null)
                return false;
            for (int q = 0; q < ftpFiles.Length; q++)
            {
                // The "update" test runs before the ".png" test, so an entry holding both is
                // treated as the marker and never becomes an image name. If several marker entries
                // exist, the last one read sets banbenhao.
                if (ftpFiles[q].Contains("update"))
                {
                    // The marker name with the text "update" removed. For example, a listing entry
                    // "update7" gives banbenhao "7", and a local file of that name records which
                    // version the cache holds.
                    banbenhao = ftpFiles[q].Replace("update", "");
                    isGetNewFile = true;
                }
                else if (ftpFiles[q].Contains(".png"))
                    nameArray.Add(ftpFiles[q].Replace(".png", ""));
            }
            // Clearing here keeps the caller from seeing a half-built name list when the method
            // returns false.
            if (isGetNewFile == false)
            {
                nameArray.Clear();
                return false;
            }
            // The sync runs on the full, unfiltered name list, so the cache holds every image for
            // the resolution whatever mode is asked for. The mode filter is applied only
            // afterwards.
            if (is320x320)
            {
                // A missing marker file means the cache is absent or from another version. The
                // folder is then rebuilt from scratch instead of patched.
                if (!File.Exists(Application.StartupPath + GifDirectoryWeb320320 + banbenhao))
                {
                    try
                    {
                        // Errors are swallowed because the folder may simply not exist yet on the
                        // first run. CreateDirectory below recreates it in either case.
                        Directory.Delete(Application.StartupPath + GifDirectoryWeb320320, true);
                    }
                    catch
                    {
                    }
                    Directory.CreateDirectory(Application.StartupPath + GifDirectoryWeb320320);
                    // DownLoadFile's result is not checked. Any PNG that fails here is fetched by
                    // the patch branch on a later run, because the marker already exists by then.
                    for (int q = 0; q < nameArray.Count; q++)
                        DownLoadFile(GifFtpDir320320, Application.StartupPath + GifDirectoryWeb320320, (string)nameArray[q] + ".png");
                    // The marker is written only after the download loop. If the process stops
                    // midway, the next run sees no marker and rebuilds the folder again. The
                    // stream is closed at once, so an empty file is left behind.
                    FileStream fileStream = File.Create(Application.StartupPath + GifDirectoryWeb320320 + banbenhao);
                    fileStream.Close();
                    fileStream.Dispose();
                }
                else
                {
                    // Patch path for a cache that already carries the current marker. It fetches
                    // only the names that are missing locally, then deletes local PNGs that the
                    // server no longer lists.
                    for (int q = 0; q < nameArray.Count; q++)
                    {
                        if (!File.Exists(Application.StartupPath + GifDirectoryWeb320320 + (string)nameArray[q] + ".png"))
                            DownLoadFile(GifFtpDir320320, Application.StartupPath + GifDirectoryWeb320320, (string)nameArray[q] + ".png");
                    }
                    // Only top-level *.png files are listed, so the marker file, which has no .png
                    // extension unless its name ends in one, is never swept by the delete loop
                    // below.
                    string[] filelist = Directory.GetFiles(Application.StartupPath + GifDirectoryWeb320320, "*.png", SearchOption.TopDirectoryOnly);
                    // Reduces full paths to bare names so they can be compared with nameArray,
                    // which stores names without ".png".
                    filelist = Array.ConvertAll(filelist, Path.GetFileNameWithoutExtension);
                    for (int q = 0; q < filelist.Length; q++)
                    {
                        bool isDell = false;
                        for (int w = 0; w < nameArray.Count; w++)
                        {
                            // Equals on the string compares by ordinal, case-sensitive value. A
                            // local "A1.png" is therefore not matched by a listed "a1" and is
                            // deleted.
                            if (filelist[q].Equals(nameArray[w]))
                            {
                                isDell = true;
                                break;
                            }
                        }
                        if (!isDell)
                        {
                            try
                            {
                                // A file that is locked or already gone is ignored. It stays
                                // behind until a later sync succeeds in deleting it.
                                File.Delete(Application.StartupPath + GifDirectoryWeb320320 + filelist[q] + ".png");
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                // The loop walks backwards, so RemoveAt does not shift the entries still to be
                // checked. For example, with names a1, b2, ay3 and mode 1, it removes b2 and keeps
                // a1 and ay3; mode 6 would keep only ay3.
                for (int q = nameArray.Count - 1; q >= 0; q--)
                {
                    // Mode 0, or any value outside 1 to 6, matches no case, so every name is kept.
                    switch (mode)
                    {
                        case 1:
                            if (!((string)nameArray[q]).Contains("a"))
                                nameArray.RemoveAt(q);
                            break;
                        case 2:
                            if (!((string)nameArray[q]).Contains("b"))
                                nameArray.RemoveAt(q);
                            break;
                        case 3:
                            if (!((string)nameArray[q]).Contains("c"))
                                nameArray.RemoveAt(q);
                            break;
                        case 4:
                            if (!((string)nameArray[q]).Contains("d"))
                                nameArray.RemoveAt(q);
                            break;
                        case 5:
                            if (!((string)nameArray[q]).Contains("e"))
                                nameArray.RemoveAt(q);
                            break;
                        case 6:
                            if (!((string)nameArray[q]).Contains("y"))
                                nameArray.RemoveAt(q);
                            break;
                    }
                }
                // Uses a while loop because a failed load removes the name and must re-test the
                // same index without advancing.
                int w3 = 0;
                while (w3 < nameArray.Count)
                {
                    try
                    {
                        // The file-backed Bitmap is turned into bytes and disposed, and the stored
                        // image is rebuilt from the buffer. This releases the hold GDI+ keeps on
                        // the PNG while a Bitmap created from a path is alive, so later syncs can
                        // delete or replace the file.
                        Bitmap bitmap = new Bitmap(Application.StartupPath + GifDirectoryWeb320320 + (string)nameArray[w3] + ".png");
                        byte[] buffer = BitmapToByte(bitmap);
                        bitmap.Dispose();
                        imageArray.Add(ByteToBitmap(buffer));
                    }
                    catch
                    {
                        // Removing the name on any load failure keeps nameArray and imageArray the
                        // same length and aligned. For example, if the second of three files is
                        // unreadable, both lists end with two entries.
                        nameArray.RemoveAt(w3);
                        continue;
                    }
                    w3++;
                }
            }
            else if (is240x240)
            {
                // Same sync, filter and load sequence as the 320x320 branch, using the 240x240
                // directories.
                if (!File.Exists(Application.StartupPath + GifDirectoryWeb240240 + banbenhao))
                {
                    try
                    {
                        Directory.Delete(Application.StartupPath + GifDirectoryWeb240240, true);
                    }
                    catch
                    {
                    }
                    Directory.CreateDirectory(Application.StartupPath + GifDirectoryWeb240240);
                    for (int q = 0; q < nameArray.Count; q++)
                        DownLoadFile(GifFtpDir240240, Application.StartupPath + GifDirectoryWeb240240, (string)nameArray[q] + ".png");
                    FileStream fileStream = File.Create(Application.StartupPath + GifDirectoryWeb240240 + banbenhao);
                    fileStream.Close();
                    fileStream.Dispose();
                }
                else
                {
                    for (int q = 0; q < nameArray.Count; q++)
                    {
                        if (!File.Exists(Application.StartupPath + GifDirectoryWeb240240 + (string)nameArray[q] + ".png"))
                            DownLoadFile(GifFtpDir240240, Application.StartupPath + GifDirectoryWeb240240, (string)nameArray[q] + ".png");
                    }
                    string[] filelist = Directory.GetFiles(Application.StartupPath + GifDirectoryWeb240240, "*.png", SearchOption.TopDirectoryOnly);
                    filelist = Array.ConvertAll(filelist, Path.GetFileNameWithoutExtension);
                    for (int q = 0; q < filelist.Length; q++)
                    {
                        bool isDell = false;
                        for (int w = 0; w < nameArray.Count; w++)
                        {
                            if (filelist[q].Equals(nameArray[w]))
                            {
                                isDell = true;
                                break;
                            }
                        }
                        if (!isDell)
                        {
                            try
                            {
                                File.Delete(Application.StartupPath + GifDirectoryWeb240240 + filelist[q] + ".png");
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                for (int q = nameArray.Count - 1; q >= 0; q--)
                {
                    switch (mode)
                    {
                        case 1:
                            if (!((string)nameArray[q]).Contains("a"))
                                nameArray.RemoveAt(q);
                            break;
                        case 2:
                            if (!((string)nameArray[q]).Contains("b"))
                                nameArray.RemoveAt(q);
                            break;
                        case 3:
                            if (!((string)nameArray[q]).Contains("c"))
                                nameArray.RemoveAt(q);
                            break;
                        case 4:
                            if (!((string)nameArray[q]).Contains("d"))
                                nameArray.RemoveAt(q);
                            break;
                        case 5:
                            if (!((string)nameArray[q]).Contains("e"))
                                nameArray.RemoveAt(q);
                            break;
                        case 6:
                            if (!((string)nameArray[q]).Contains("y"))
                                nameArray.RemoveAt(q);
                            break;
                    }
                }
                int w2 = 0;
                while (w2 < nameArray.Count)
                {
                    try
                    {
                        Bitmap bitmap = new Bitmap(Application.StartupPath + GifDirectoryWeb240240 + (string)nameArray[w2] + ".png");
                        byte[] buffer = BitmapToByte(bitmap);
                        bitmap.Dispose();
                        imageArray.Add(ByteToBitmap(buffer));
                    }
                    catch
                    {
                        nameArray.RemoveAt(w2);
                        continue;
                    }
                    w2++;
                }
            }
            else if (is480x480)
            {
                // Same sequence for the 480x480 directories.
                if (!File.Exists(Application.StartupPath + GifDirectoryWeb480480 + banbenhao))
                {
                    try
                    {
                        Directory.Delete(Application.StartupPath + GifDirectoryWeb480480, true);
                    }
                    catch
                    {
                    }
                    Directory.CreateDirectory(Application.StartupPath + GifDirectoryWeb480480);
                    for (int q = 0; q < nameArray.Count; q++)
                        DownLoadFile(GifFtpDir480480, Application.StartupPath + GifDirectoryWeb480480, (string)nameArray[q] + ".png");
                    FileStream fileStream = File.Create(Application.StartupPath + GifDirectoryWeb480480 + banbenhao);
                    fileStream.Close();
                    fileStream.Dispose();
                }
                else
                {
                    for (int q = 0; q < nameArray.Count; q++)
                    {
                        if (!File.Exists(Application.StartupPath + GifDirectoryWeb480480 + (string)nameArray[q] + ".png"))
                            DownLoadFile(GifFtpDir480480, Application.StartupPath + GifDirectoryWeb480480, (string)nameArray[q] + ".png");
                    }
                    string[] filelist = Directory.GetFiles(Application.StartupPath + GifDirectoryWeb480480, "*.png", SearchOption.TopDirectoryOnly);
                    filelist = Array.ConvertAll(filelist, Path.GetFileNameWithoutExtension);
                    for (int q = 0; q < filelist.Length; q++)
                    {
                        bool isDell = false;
                        for (int w = 0; w < nameArray.Count; w++)
                        {
                            if (filelist[q].Equals(nameArray[w]))
                            {
                                isDell = true;
                                break;
                            }
                        }
                        if (!isDell)
                        {
                            try
                            {
                                File.Delete(Application.StartupPath + GifDirectoryWeb480480 + filelist[q] + ".png");
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                for (int q = nameArray.Count - 1; q >= 0; q--)
                {
                    switch (mode)
                    {
                        case 1:
                            if (!((string)nameArray[q]).Contains("a"))
                                nameArray.RemoveAt(q);
                            break;
                        case 2:
                            if (!((string)nameArray[q]).Contains("b"))
                                nameArray.RemoveAt(q);
                            break;
                        case 3:
                            if (!((string)nameArray[q]).Contains("c"))
                                nameArray.RemoveAt(q);
                            break;
                        case 4:
                            if (!((string)nameArray[q]).Contains("d"))
                                nameArray.RemoveAt(q);
                            break;
                        case 5:
                            if (!((string)nameArray[q]).Contains("e"))
                                nameArray.RemoveAt(q);
                            break;
                        case 6:
                            if (!((string)nameArray[q]).Contains("y"))
                                nameArray.RemoveAt(q);
                            break;
                    }
                }
                int w2 = 0;
                while (w2 < nameArray.Count)
                {
                    try
                    {
                        Bitmap bitmap = new Bitmap(Application.StartupPath + GifDirectoryWeb480480 + (string)nameArray[w2] + ".png");
                        byte[] buffer = BitmapToByte(bitmap);
                        bitmap.Dispose();
                        imageArray.Add(ByteToBitmap(buffer));
                    }
                    catch
                    {
                        nameArray.RemoveAt(w2);
                        continue;
                    }
                    w2++;
                }
            }
            else if (directionB == 0 || directionB == 180)
            {
                // Same sequence for the 320x240 directories, chosen when directionB is 0 or 180.
                if (!File.Exists(Application.StartupPath + GifDirectoryWeb320240 + banbenhao))
                {
                    try
                    {
                        Directory.Delete(Application.StartupPath + GifDirectoryWeb320240, true);
                    }
                    catch
                    {
                    }
                    Directory.CreateDirectory(Application.StartupPath + GifDirectoryWeb320240);
                    for (int q = 0; q < nameArray.Count; q++)
                        DownLoadFile(GifFtpDir320240, Application.StartupPath + GifDirectoryWeb320240, (string)nameArray[q] + ".png");
                    FileStream fileStream = File.Create(Application.StartupPath + GifDirectoryWeb320240 + banbenhao);
                    fileStream.Close();
                    fileStream.Dispose();
                }
                else
                {
                    for (int q = 0; q < nameArray.Count; q++)
                    {
                        if (!File.Exists(Application.StartupPath + GifDirectoryWeb320240 + (string)nameArray[q] + ".png"))
                            DownLoadFile(GifFtpDir320240, Application.StartupPath + GifDirectoryWeb320240, (string)nameArray[q] + ".png");
                    }
                    string[] filelist = Directory.GetFiles(Application.StartupPath + GifDirectoryWeb320240, "*.png", SearchOption.TopDirectoryOnly);
                    filelist = Array.ConvertAll(filelist, Path.GetFileNameWithoutExtension);
                    for (int q = 0; q < filelist.Length; q++)
                    {
                        bool isDell = false;
                        for (int w = 0; w < nameArray.Count; w++)
                        {
                            if (filelist[q].Equals(nameArray[w]))
                            {
                                isDell = true;
                                break;
                            }
                        }
                        if (!isDell)
                        {
                            try
                            {
                                File.Delete(Application.StartupPath + GifDirectoryWeb320240 + filelist[q] + ".png");
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                for (int q = nameArray.Count - 1; q >= 0; q--)
                {
                    switch (mode)
                    {
                        case 1:
                            if (!((string)nameArray[q]).Contains("a"))
                                nameArray.RemoveAt(q);
                            break;
                        case 2:
                            if (!((string)nameArray[q]).Contains("b"))
                                nameArray.RemoveAt(q);
                            break;
                        case 3:
                            if (!((string)nameArray[q]).Contains("c"))
                                nameArray.RemoveAt(q);
                            break;
                        case 4:
                            if (!((string)nameArray[q]).Contains("d"))
                                nameArray.RemoveAt(q);
                            break;
                        case 5:
                            if (!((string)nameArray[q]).Contains("e"))
                                nameArray.RemoveAt(q);
                            break;
                        case 6:
                            if (!((string)nameArray[q]).Contains("y"))
                                nameArray.RemoveAt(q);
                            break;
                    }
                }
                int w3 = 0;
                while (w3 < nameArray.Count)
                {
                    try
                    {
                        Bitmap bitmap = new Bitmap(Application.StartupPath + GifDirectoryWeb320240 + (string)nameArray[w3] + ".png");
                        byte[] buffer = BitmapToByte(bitmap);
                        bitmap.Dispose();
                        imageArray.Add(ByteToBitmap(buffer));
                    }
                    catch
                    {
                        nameArray.RemoveAt(w3);
                        continue;
                    }
                    w3++;
                }
            }
            else
            {
                // Fallback branch for any other directionB value, using the 240x320 directories.
                if (!File.Exists(Application.StartupPath + GifDirectoryWeb240320 + banbenhao))
                {
                    try
                    {
                        Directory.Delete(Application.StartupPath + GifDirectoryWeb240320, true);
                    }
                    catch
                    {
                    }
                    Directory.CreateDirectory(Application.StartupPath + GifDirectoryWeb240320);
                    for (int q = 0; q < nameArray.Count; q++)
                        DownLoadFile(GifFtpDir240320, Application.StartupPath + GifDirectoryWeb240320, (string)nameArray[q] + ".png");
                    FileStream fileStream = File.Create(Application.StartupPath + GifDirectoryWeb240320 + banbenhao);
                    fileStream.Close();
                    fileStream.Dispose();
                }
                else
                {
                    for (int q = 0; q < nameArray.Count; q++)
                    {
                        if (!File.Exists(Application.StartupPath + GifDirectoryWeb240320 + (string)nameArray[q] + ".png"))
                            DownLoadFile(GifFtpDir240320, Application.StartupPath + GifDirectoryWeb240320, (string)nameArray[q] + ".png");
                    }
                    string[] filelist = Directory.GetFiles(Application.StartupPath + GifDirectoryWeb240320, "*.png", SearchOption.TopDirectoryOnly);
                    filelist = Array.ConvertAll(filelist, Path.GetFileNameWithoutExtension);
                    for (int q = 0; q < filelist.Length; q++)
                    {
                        bool isDell = false;
                        for (int w = 0; w < nameArray.Count; w++)
                        {
                            if (filelist[q].Equals(nameArray[w]))
                            {
                                isDell = true;
                                break;
                            }
                        }
                        if (!isDell)
                        {
                            try
                            {
                                File.Delete(Application.StartupPath + GifDirectoryWeb240320 + filelist[q] + ".png");
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                for (int q = nameArray.Count - 1; q >= 0; q--)
                {
                    switch (mode)
                    {
                        case 1:
                            if (!((string)nameArray[q]).Contains("a"))
                                nameArray.RemoveAt(q);
                            break;
                        case 2:
                            if (!((string)nameArray[q]).Contains("b"))
                                nameArray.RemoveAt(q);
                            break;
                        case 3:
                            if (!((string)nameArray[q]).Contains("c"))
                                nameArray.RemoveAt(q);
                            break;
                        case 4:
                            if (!((string)nameArray[q]).Contains("d"))
                                nameArray.RemoveAt(q);
                            break;
                        case 5:
                            if (!((string)nameArray[q]).Contains("e"))
                                nameArray.RemoveAt(q);
                            break;
                        case 6:
                            if (!((string)nameArray[q]).Contains("y"))
                                nameArray.RemoveAt(q);
                            break;
                    }
                }
                int w2 = 0;
                while (w2 < nameArray.Count)
                {
                    try
                    {
                        Bitmap bitmap = new Bitmap(Application.StartupPath + GifDirectoryWeb240320 + (string)nameArray[w2] + ".png");
                        byte[] buffer = BitmapToByte(bitmap);
                        bitmap.Dispose();
                        imageArray.Add(ByteToBitmap(buffer));
                    }
                    catch
                    {
                        nameArray.RemoveAt(w2);
                        continue;
                    }
                    w2++;
                }
            }
            // Reached after a sync and load even if imageArray ended up empty, for example when no
            // name passed the mode filter.
            return true;
        }

        /// <summary>
        /// For cmd 0 to 6, it loads the filtered theme images and hands them to ucThemeWeb1. For
        /// cmd 16, it downloads the GIF named by info and switches the screen preview to play it.
        /// Any other cmd does nothing. data and data1 are not read.
        /// </summary>
        private void ThemeWeb(int cmd, object info, object data, object data1)
        {
            System.Collections.ArrayList imageArray = new System.Collections.ArrayList();
            System.Collections.ArrayList nameArray = new System.Collections.ArrayList();
            switch (cmd)
            {
                // cmd is passed straight through as CheakWebFile's mode, so 0 shows every image
                // and 1 to 6 filter by one letter.
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    if (CheakWebFile(cmd, imageArray, nameArray))
                    {
                        // SetThemeWeb is called only on success. When the listing fails or has no
                        // version marker, the picker is left as it was.
                        ucThemeWeb1.SetThemeWeb(imageArray, nameArray);
                    }
                    imageArray.Clear();
                    nameArray.Clear();
                    return;
                case 16:
                    // info must be a string with no extension. A null info gives just ".gif",
                    // which the download would then try to fetch.
                    string myNewName = (string) info + ".gif";
                    string myStartupName;
                    if (is320x320)
                    {
                        // Returns early with no UI change if the download fails, so the existing
                        // 0.gif and the current playback are left untouched.
                        if (!DownLoadFile(GifFtpDir320320, Application.StartupPath + GifDirectoryWeb320320, myNewName))
                            return;
                        myStartupName = Application.StartupPath + @"\Data\USBLCD\Web\320320\0.gif";
                        // File.Move throws if the destination exists, so the previous 0.gif is
                        // deleted first. The new GIF therefore always lives under the single fixed
                        // name 0.gif.
                        if (File.Exists(myStartupName))
                            File.Delete(myStartupName);
                        File.Move(Application.StartupPath + GifDirectoryWeb320320 + myNewName, myStartupName);
                    }
                    else if (is240x240)
                    {
                        if (!DownLoadFile(GifFtpDir240240, Application.StartupPath + GifDirectoryWeb240240, myNewName))
                            return;
                        myStartupName = Application.StartupPath + @"\Data\USBLCD\Web\240240\0.gif";
                        if (File.Exists(myStartupName))
                            File.Delete(myStartupName);
                        File.Move(Application.StartupPath + GifDirectoryWeb240240 + myNewName, myStartupName);
                    }
                    else if (is480x480)
                    {
                        if (!DownLoadFile(GifFtpDir480480, Application.StartupPath + GifDirectoryWeb480480, myNewName))
                            return;
                        myStartupName = Application.StartupPath + @"\Data\USBLCD\Web\480480\0.gif";
                        if (File.Exists(myStartupName))
                            File.Delete(myStartupName);
                        File.Move(Application.StartupPath + GifDirectoryWeb480480 + myNewName, myStartupName);
                    }
                    else if (directionB == 0 || directionB == 180)
                    {
                        if (!DownLoadFile(GifFtpDir320240, Application.StartupPath + GifDirectoryWeb320240, myNewName))
                            return;
                        myStartupName = Application.StartupPath + @"\Data\USBLCD\Web\320240\0.gif";
                        if (File.Exists(myStartupName))
                            File.Delete(myStartupName);
                        File.Move(Application.StartupPath + GifDirectoryWeb320240 + myNewName, myStartupName);
                    }
                    else
                    {
                        if (!DownLoadFile(GifFtpDir240320, Application.StartupPath + GifDirectoryWeb240320, myNewName))
                            return;
                        myStartupName = Application.StartupPath + @"\Data\USBLCD\Web\240320\0.gif";
                        if (File.Exists(myStartupName))
                            File.Delete(myStartupName);
                        File.Move(Application.StartupPath + GifDirectoryWeb240320 + myNewName, myStartupName);
                    }
                    // The label is shown and DoEvents is pumped so the message paints before the
                    // blocking GIF load below.
                    labelZXCG.Text = "正在载入动画";
                    labelZXCG.Show();
                    Application.DoEvents();
                    // Both flags are cleared before the image fields and counters are reset, then
                    // set again once the new animation is in place. The 100 ms sleep runs while
                    // they are off.
                    isToTimer = false;
                    isGifMode = false;
                    System.Threading.Thread.Sleep(100);
                    // The background bitmap and the previous picture are released before the new
                    // GIF is generated, so they are not shown alongside the new animation.
                    ucScreenImageBK1.ucScreenImage1.bitmapBGK = null;
                    if (imagePicture != null)
                        imagePicture.Dispose();
                    imagePicture = null;
                    // Sets the sub-mode to 0 before buttonMS_Mode runs, so that call works from
                    // the reset mode.
                    myUISubMode = 0;
                    buttonMS_Mode();
                    // Builds the animation from the fixed 0.gif path, not from the downloaded file
                    // name, which no longer exists after the move.
                    My_Gif_Generate_Event(myStartupName);
                    // The frame counters restart at 0 so playback begins with the first frame of
                    // the new GIF.
                    ImageCount = 0;
                    gifCount = 0;
                    isGifMode = true;
                    isToTimer = true;
                    labelZXCG.Hide();
                    Application.DoEvents();
                    // Restores the label's normal text after hiding it, ready for its next use.
                    labelZXCG.Text = "执行中";
                    return;
            }
        }
        #endregion

        #region 蒙板
        #region 用户蒙板选择
        /// <summary>
        /// Lets the user pick a PNG and installs it as the overlay bitmap (bitmapMB) on the screen
        /// preview, after a size check.
        /// </summary>
        private void MengBanSelect_Open()
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            // The filter lists only PNG files, but the Bitmap constructor decodes whatever image
            // the chosen file holds.
            fileDialog.Filter = "Image(*.PNG)|*.PNG";
            fileDialog.Title = "Open";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                FileInfo file = new FileInfo(fileDialog.FileName);
                if (file.Exists)
                {
                    Bitmap fileBitmap = new Bitmap(fileDialog.FileName);
                    // 480x480 devices accept images up to 1.5 times the preview control's size.
                    // For example, with a 320-pixel-wide control, a width of 480 passes and 481 is
                    // rejected. All other devices must fit within the control itself.
                    if (is480x480)
                    {
                        if (fileBitmap.Width > ucScreenImageBK1.ucScreenImage1.Width * 1.5f ||
                            fileBitmap.Height > ucScreenImageBK1.ucScreenImage1.Height * 1.5f)
                        {
                            // On rejection, both the bitmap and the dialog are disposed before
                            // returning, since the final Dispose below is skipped.
                            fileBitmap.Dispose();
                            fileDialog.Dispose();
                            MessageBox.Show("分辨率过大");
                            return;
                        }
                    }
                    else
                    {
                        if (fileBitmap.Width > ucScreenImageBK1.ucScreenImage1.Width ||
                            fileBitmap.Height > ucScreenImageBK1.ucScreenImage1.Height)
                        {
                            fileBitmap.Dispose();
                            fileDialog.Dispose();
                            MessageBox.Show("分辨率过大");
                            return;
                        }
                    }
                    // Saves a copy of the chosen image as 01.png before the bitmap is converted.
                    // An existing 01.png is overwritten.
                    fileBitmap.Save(GifDirectory + "\\01.png");
                    // The byte round trip yields a bitmap that no longer depends on the chosen
                    // file, so that file can be moved or deleted while the overlay is in use.
                    byte[] jbps = BitmapToByte(fileBitmap);
                    fileBitmap.Dispose();
                    fileBitmap = ByteToBitmap(jbps);
                    // The old overlay is held in tempBitmap and disposed only after the new one is
                    // assigned, so the control never holds a disposed bitmap.
                    Bitmap tempBitmap = ucScreenImageBK1.ucScreenImage1.bitmapMB;
                    ucScreenImageBK1.ucScreenImage1.bitmapMB = fileBitmap; // set the mb bitmap
                    ucScreenImageBK1.ucScreenImage1.WvalMB = fileBitmap.Width;
                    ucScreenImageBK1.ucScreenImage1.HvalMB = fileBitmap.Height;
                    // X and Y are set to half the width and height. For example, a 200x100 overlay
                    // gets (100, 50).
                    ucScreenImageBK1.ucScreenImage1.XvalMB = fileBitmap.Width / 2;
                    ucScreenImageBK1.ucScreenImage1.YvalMB = fileBitmap.Height / 2;
                    if (tempBitmap != null)
                    {
                        tempBitmap.Dispose();
                    }
                }
            }
            fileDialog.Dispose();
        }
        #endregion 用户蒙板选择

        #region 获取蒙板文件列表
        /// <summary>
        /// Lists the overlay directory on the FTP server for the active resolution. It returns one
        /// entry per line of the listing, or null on any error.
        /// </summary>
        private string[] GetFileListMB()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                FtpWebRequest reqFTP;
                if (is320x320)
                {
                    reqFTP = (FtpWebRequest)WebRequest.Create(FtpUri(GifFtpMBDir320320));
                }
                else if (is240x240)
                {
                    reqFTP = (FtpWebRequest)WebRequest.Create(FtpUri(GifFtpMBDir240240));
                }
                else if (is480x480)
                {
                    // Within the 480x480 case, myDevicePingMu equal to 3 selects a separate
                    // overlay directory. Every other value uses the regular 480x480 directory.
                    if (myDevicePingMu == 3)
                    {
                        reqFTP = (FtpWebRequest)WebRequest.Create(FtpUri(GifFtpMBDir480Y));
                    }
                    else
                    {
                        reqFTP = (FtpWebRequest)WebRequest.Create(FtpUri(GifFtpMBDir480480));
                    }
                }
                else if (directionB == 0 || directionB == 180)
                {
                    reqFTP = (FtpWebRequest)WebRequest.Create(FtpUri(GifFtpMBDir320240));
                }
                else
                {
                    reqFTP = (FtpWebRequest)WebRequest.Create(FtpUri(GifFtpMBDir240320));
                }
                // Missing FtpUser or FtpPassword settings make FtpCredential throw. Here that is
                // caught below and becomes a null result.
                reqFTP.Credentials = FtpCredential();
                reqFTP.Method = WebRequestMethods.Ftp.ListDirectory;
                reqFTP.UseBinary = true;
                using (FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    // ReadLine strips both CR and LF, so each line is appended followed by exactly
                    // one '\n'.
                    string line = reader.ReadLine();
                    while (line != null)
                    {
                        result.Append(line);
                        result.Append("\n");
                        line = reader.ReadLine();
                    }
                }
                // Drops only the trailing '\n', so Split produces no empty last entry. For
                // example, lines a.png and b.png become "a.png\nb.png" and then two entries. An
                // empty listing skips this step, and Split then returns one empty string, not an
                // empty array.
                if (result.Length > 0)
                    result.Remove(result.ToString().LastIndexOf('\n'), 1);
                return result.ToString().Split('\n');
            }
            catch
            {
                // Any failure, such as a network, login or configuration error, is reported as
                // null, not as an exception.
                return null;
            }
        }
        #endregion 获取蒙板文件列表
        #endregion 蒙板

        #region 云端文件
        /// <summary>
        /// FTP 地址：App.config 的 FtpServer 代替代码里的服务器地址
        /// </summary>
        private Uri FtpUri(string url)
        {
            // The configuration is reopened on every call, so edits to the FtpServer setting take
            // effect on the next request without a restart.
            KeyValueConfigurationElement server = ConfigurationManager.OpenExeConfiguration(typeof(FormGALDEVEL).Assembly.Location).AppSettings.Settings["FtpServer"];
            // Without an FtpServer setting the URL is used unchanged. With one, the fixed host
            // text in url is swapped for the configured value. A url that lacks that text is also
            // left unchanged.
            return new Uri(server == null ? url : url.Replace("203.0.113.10", server.Value));
        }

        /// <summary>
        /// FTP 账号：App.config 的 FtpUser 和 FtpPassword
        /// </summary>
        private NetworkCredential FtpCredential()
        {
            // Reads the executable's configuration on each call, like FtpUri.
            KeyValueConfigurationCollection settings = ConfigurationManager.OpenExeConfiguration(typeof(FormGALDEVEL).Assembly.Location).AppSettings.Settings;
            // Both keys must exist. An absent key gives a null element and .Value throws
            // NullReferenceException, which each shown caller catches and turns into a null or
            // false result.
            return new NetworkCredential(settings["FtpUser"].Value, settings["FtpPassword"].Value);
        }

        /// <summary>
        /// Returns the name listing for the active resolution's theme directory, or null on any
        /// failure. CheakWebFile treats null as "no update".
        /// </summary>
        private string[] GetFileList()
        {
            // Picks the directory in the same flag order as CheakWebFile, so the listing and the
            // later downloads refer to the same resolution.
            string ftpDir;
            if (is320x320)
                ftpDir = GifFtpDir320320;
            else if (is240x240)
                ftpDir = GifFtpDir240240;
            else if (is480x480)
                ftpDir = GifFtpDir480480;
            else if (directionB == 0 || directionB == 180)
                ftpDir = GifFtpDir320240;
            else
                ftpDir = GifFtpDir240320;
            try
            {
                FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(FtpUri(ftpDir));
                reqFTP.Credentials = FtpCredential();
                reqFTP.Method = WebRequestMethods.Ftp.ListDirectory;
                reqFTP.UseBinary = true;
                using (FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    // Splitting on both CR and LF and dropping empty entries handles CRLF line
                    // endings and a trailing newline. An empty listing yields an empty array, not
                    // null.
                    return reader.ReadToEnd().Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                }
            }
            catch
            {
                // Errors are not passed on. A null result is the only failure signal for callers.
                return null;
            }
        }

        /// <summary>
        /// Downloads a file; a failure leaves no file and returns false.
        /// </summary>
        private bool DownLoadFile(string ftpDir, string localDir, string fileName)
        {
            // ftpDir and localDir are joined to fileName by plain concatenation, so both must
            // already end with their separators.
            try
            {
                FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(FtpUri(ftpDir + fileName));
                reqFTP.Credentials = FtpCredential();
                reqFTP.Method = WebRequestMethods.Ftp.DownloadFile;
                reqFTP.UseBinary = true;
                // The whole response is buffered in memory before any disk write. The local file
                // is created only after the transfer completes, and WriteAllBytes overwrites any
                // existing file of that name.
                MemoryStream memoryStream = new MemoryStream();
                using (FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse())
                {
                    response.GetResponseStream().CopyTo(memoryStream);
                }
                File.WriteAllBytes(localDir + fileName, memoryStream.ToArray());
                return true;
            }
            catch
            {
                // Any failure of request, transfer, configuration or disk write returns false.
                // Callers such as ThemeWeb cmd 16 rely on this to abort; CheakWebFile ignores it.
                return false;
            }
        }
        #endregion 云端文件
    }
}
