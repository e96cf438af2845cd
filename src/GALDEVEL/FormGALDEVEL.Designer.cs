using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SOLTEVIA.Properties;
using SOLTEVIA.DCUserControl;

namespace SOLTEVIA.GALDEVEL
{
    public partial class FormGALDEVEL : Form ////窗体主类
    {
        private enum DeviceCap : int //GetDeviceCaps 参数
        {
            VERTRES = 10,   // 物理高度
            PHYSICALWIDTH = 110, //横向物理分辨率
            SCALINGFACTORX = 114,//横向缩放比例
            DESKTOPVERTRES = 117 //桌面纵向分辨率
        }

        public delegate void delegateFormGALDEVEL(int cmd, object info = null, object data = null, object data1 = null);

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGALDEVEL));
            this.buttonPower = new System.Windows.Forms.Button();
            this.textBoxCMM = new System.Windows.Forms.TextBox();
            this.buttonBCZT = new System.Windows.Forms.Button();
            this.buttonDaoChu = new System.Windows.Forms.Button();
            this.buttonDaoRu = new System.Windows.Forms.Button();
            this.buttonBDZT = new System.Windows.Forms.Button();
            this.buttonYDZT = new System.Windows.Forms.Button();
            this.buttonZTSZ = new System.Windows.Forms.Button();
            this.labelZXCG = new System.Windows.Forms.Label();
            this.buttonDWXS = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonYDMB = new System.Windows.Forms.Button();
            this.ucImageCut1 = new SOLTEVIA.DCUserControl.UCImageCut();
            this.ucScreenImageBK1 = new SOLTEVIA.DCUserControl.UCScreenImageBK();
            this.ucInfoImage6 = new SOLTEVIA.DCUserControl.UCInfoImage();
            this.ucInfoImage5 = new SOLTEVIA.DCUserControl.UCInfoImage();
            this.ucInfoImage4 = new SOLTEVIA.DCUserControl.UCInfoImage();
            this.ucInfoImage3 = new SOLTEVIA.DCUserControl.UCInfoImage();
            this.ucInfoImage2 = new SOLTEVIA.DCUserControl.UCInfoImage();
            this.ucInfoImage1 = new SOLTEVIA.DCUserControl.UCInfoImage();
            this.ucComboBoxA1 = new SOLTEVIA.DCUserControl.UCComboBoxA();
            this.ucComboBoxA2 = new SOLTEVIA.DCUserControl.UCComboBoxA();
            this.ucComboBoxA3 = new SOLTEVIA.DCUserControl.UCComboBoxA();
            this.ucThemeSetting1 = new SOLTEVIA.DCUserControl.UCThemeSetting();
            this.ucThemeWeb1 = new SOLTEVIA.DCUserControl.UCThemeWeb();
            this.ucThemeLocal1 = new SOLTEVIA.DCUserControl.UCThemeLocal();
            this.ucThemeMask1 = new SOLTEVIA.DCUserControl.UCThemeMask();
            this.SuspendLayout();
            // 
            // buttonPower
            // 
            this.buttonPower.BackColor = System.Drawing.Color.Transparent;
            this.buttonPower.BackgroundImage = global::SOLTEVIA.Properties.Resources.Alogout默认;
            this.buttonPower.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonPower.FlatAppearance.BorderSize = 0;
            this.buttonPower.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonPower.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonPower.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPower.Location = new System.Drawing.Point(1212, 24);
            this.buttonPower.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPower.Name = "buttonPower";
            this.buttonPower.Size = new System.Drawing.Size(40, 40);
            this.buttonPower.TabIndex = 137;
            this.buttonPower.UseVisualStyleBackColor = false;
            this.buttonPower.Click += new System.EventHandler(this.buttonPower_Click);
            this.buttonPower.MouseEnter += new System.EventHandler(this.buttonPower_MouseEnter);
            this.buttonPower.MouseLeave += new System.EventHandler(this.buttonPower_MouseLeave);
            // 
            // textBoxCMM
            // 
            this.textBoxCMM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(34)))), ((int)(((byte)(39)))));
            this.textBoxCMM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxCMM.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxCMM.ForeColor = System.Drawing.Color.White;
            this.textBoxCMM.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxCMM.Location = new System.Drawing.Point(404, 319);
            this.textBoxCMM.MaxLength = 10;
            this.textBoxCMM.Name = "textBoxCMM";
            this.textBoxCMM.Size = new System.Drawing.Size(106, 16);
            this.textBoxCMM.TabIndex = 669;
            this.textBoxCMM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonBCZT
            // 
            this.buttonBCZT.BackColor = System.Drawing.Color.Transparent;
            this.buttonBCZT.BackgroundImage = global::SOLTEVIA.Properties.Resources.P保存主题;
            this.buttonBCZT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonBCZT.FlatAppearance.BorderSize = 0;
            this.buttonBCZT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonBCZT.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonBCZT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBCZT.Location = new System.Drawing.Point(402, 355);
            this.buttonBCZT.Margin = new System.Windows.Forms.Padding(0);
            this.buttonBCZT.Name = "buttonBCZT";
            this.buttonBCZT.Size = new System.Drawing.Size(108, 24);
            this.buttonBCZT.TabIndex = 670;
            this.buttonBCZT.UseVisualStyleBackColor = false;
            this.buttonBCZT.Click += new System.EventHandler(this.buttonBCZT_Click);
            // 
            // buttonDaoChu
            // 
            this.buttonDaoChu.BackColor = System.Drawing.Color.Transparent;
            this.buttonDaoChu.BackgroundImage = global::SOLTEVIA.Properties.Resources.P导出;
            this.buttonDaoChu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonDaoChu.FlatAppearance.BorderSize = 0;
            this.buttonDaoChu.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonDaoChu.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonDaoChu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDaoChu.Location = new System.Drawing.Point(405, 412);
            this.buttonDaoChu.Margin = new System.Windows.Forms.Padding(0);
            this.buttonDaoChu.Name = "buttonDaoChu";
            this.buttonDaoChu.Size = new System.Drawing.Size(50, 24);
            this.buttonDaoChu.TabIndex = 671;
            this.buttonDaoChu.UseVisualStyleBackColor = false;
            this.buttonDaoChu.Click += new System.EventHandler(this.buttonDaoChu_Click);
            // 
            // buttonDaoRu
            // 
            this.buttonDaoRu.BackColor = System.Drawing.Color.Transparent;
            this.buttonDaoRu.BackgroundImage = global::SOLTEVIA.Properties.Resources.P导入;
            this.buttonDaoRu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonDaoRu.FlatAppearance.BorderSize = 0;
            this.buttonDaoRu.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonDaoRu.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonDaoRu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDaoRu.Location = new System.Drawing.Point(459, 412);
            this.buttonDaoRu.Margin = new System.Windows.Forms.Padding(0);
            this.buttonDaoRu.Name = "buttonDaoRu";
            this.buttonDaoRu.Size = new System.Drawing.Size(50, 24);
            this.buttonDaoRu.TabIndex = 672;
            this.buttonDaoRu.UseVisualStyleBackColor = false;
            this.buttonDaoRu.Click += new System.EventHandler(this.buttonDaoRu_Click);
            // 
            // buttonBDZT
            // 
            this.buttonBDZT.BackColor = System.Drawing.Color.Transparent;
            this.buttonBDZT.BackgroundImage = global::SOLTEVIA.Properties.Resources.P本地主题a;
            this.buttonBDZT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonBDZT.Enabled = false;
            this.buttonBDZT.FlatAppearance.BorderSize = 0;
            this.buttonBDZT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonBDZT.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonBDZT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBDZT.Location = new System.Drawing.Point(542, 90);
            this.buttonBDZT.Margin = new System.Windows.Forms.Padding(0);
            this.buttonBDZT.Name = "buttonBDZT";
            this.buttonBDZT.Size = new System.Drawing.Size(50, 38);
            this.buttonBDZT.TabIndex = 673;
            this.buttonBDZT.UseVisualStyleBackColor = false;
            this.buttonBDZT.Click += new System.EventHandler(this.buttonBDZT_Click);
            // 
            // buttonYDZT
            // 
            this.buttonYDZT.BackColor = System.Drawing.Color.Transparent;
            this.buttonYDZT.BackgroundImage = global::SOLTEVIA.Properties.Resources.p云端主题;
            this.buttonYDZT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonYDZT.Enabled = false;
            this.buttonYDZT.FlatAppearance.BorderSize = 0;
            this.buttonYDZT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonYDZT.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonYDZT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonYDZT.Location = new System.Drawing.Point(682, 90);
            this.buttonYDZT.Margin = new System.Windows.Forms.Padding(0);
            this.buttonYDZT.Name = "buttonYDZT";
            this.buttonYDZT.Size = new System.Drawing.Size(50, 38);
            this.buttonYDZT.TabIndex = 674;
            this.buttonYDZT.UseVisualStyleBackColor = false;
            this.buttonYDZT.Click += new System.EventHandler(this.buttonYDZT_Click);
            // 
            // buttonZTSZ
            // 
            this.buttonZTSZ.BackColor = System.Drawing.Color.Transparent;
            this.buttonZTSZ.BackgroundImage = global::SOLTEVIA.Properties.Resources.P主题设置;
            this.buttonZTSZ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonZTSZ.Enabled = false;
            this.buttonZTSZ.FlatAppearance.BorderSize = 0;
            this.buttonZTSZ.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonZTSZ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonZTSZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonZTSZ.Location = new System.Drawing.Point(612, 90);
            this.buttonZTSZ.Margin = new System.Windows.Forms.Padding(0);
            this.buttonZTSZ.Name = "buttonZTSZ";
            this.buttonZTSZ.Size = new System.Drawing.Size(50, 38);
            this.buttonZTSZ.TabIndex = 675;
            this.buttonZTSZ.UseVisualStyleBackColor = false;
            this.buttonZTSZ.Click += new System.EventHandler(this.buttonZTSZ_Click);
            // 
            // labelZXCG
            // 
            this.labelZXCG.BackColor = System.Drawing.Color.Transparent;
            this.labelZXCG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelZXCG.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZXCG.ForeColor = System.Drawing.Color.White;
            this.labelZXCG.Location = new System.Drawing.Point(765, 28);
            this.labelZXCG.Margin = new System.Windows.Forms.Padding(0);
            this.labelZXCG.Name = "labelZXCG";
            this.labelZXCG.Size = new System.Drawing.Size(374, 27);
            this.labelZXCG.TabIndex = 685;
            this.labelZXCG.Text = "执行中";
            this.labelZXCG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelZXCG.Visible = false;
            // 
            // buttonDWXS
            // 
            this.buttonDWXS.BackColor = System.Drawing.Color.Transparent;
            this.buttonDWXS.BackgroundImage = global::SOLTEVIA.Properties.Resources.P点选框;
            this.buttonDWXS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonDWXS.FlatAppearance.BorderSize = 0;
            this.buttonDWXS.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonDWXS.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonDWXS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDWXS.Location = new System.Drawing.Point(488, 197);
            this.buttonDWXS.Margin = new System.Windows.Forms.Padding(0);
            this.buttonDWXS.Name = "buttonDWXS";
            this.buttonDWXS.Size = new System.Drawing.Size(14, 14);
            this.buttonDWXS.TabIndex = 686;
            this.buttonDWXS.UseVisualStyleBackColor = false;
            this.buttonDWXS.Click += new System.EventHandler(this.buttonDWXS_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.BackColor = System.Drawing.Color.Transparent;
            this.buttonHelp.BackgroundImage = global::SOLTEVIA.Properties.Resources.P帮助;
            this.buttonHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonHelp.FlatAppearance.BorderSize = 0;
            this.buttonHelp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonHelp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHelp.Location = new System.Drawing.Point(1162, 24);
            this.buttonHelp.Margin = new System.Windows.Forms.Padding(0);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(40, 40);
            this.buttonHelp.TabIndex = 689;
            this.buttonHelp.UseVisualStyleBackColor = false;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonYDMB
            // 
            this.buttonYDMB.BackColor = System.Drawing.Color.Transparent;
            this.buttonYDMB.BackgroundImage = global::SOLTEVIA.Properties.Resources.P云端蒙板;
            this.buttonYDMB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonYDMB.Enabled = false;
            this.buttonYDMB.FlatAppearance.BorderSize = 0;
            this.buttonYDMB.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonYDMB.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonYDMB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonYDMB.Location = new System.Drawing.Point(752, 90);
            this.buttonYDMB.Margin = new System.Windows.Forms.Padding(0);
            this.buttonYDMB.Name = "buttonYDMB";
            this.buttonYDMB.Size = new System.Drawing.Size(50, 38);
            this.buttonYDMB.TabIndex = 690;
            this.buttonYDMB.UseVisualStyleBackColor = false;
            this.buttonYDMB.Click += new System.EventHandler(this.buttonYDMB_Click);
            // 
            // ucImageCut1
            // 
            this.ucImageCut1.BackColor = System.Drawing.Color.Transparent;
            this.ucImageCut1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucImageCut1.BackgroundImage")));
            this.ucImageCut1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucImageCut1.Location = new System.Drawing.Point(10, 88);
            this.ucImageCut1.Margin = new System.Windows.Forms.Padding(0);
            this.ucImageCut1.Name = "ucImageCut1";
            this.ucImageCut1.Size = new System.Drawing.Size(512, 372);
            this.ucImageCut1.TabIndex = 684;
            this.ucImageCut1.Visible = false;
            // 
            // ucScreenImageBK1
            // 
            this.ucScreenImageBK1.BackColor = System.Drawing.Color.Transparent;
            this.ucScreenImageBK1.BackgroundImage = global::SOLTEVIA.Properties.Resources.P预览320X240;
            this.ucScreenImageBK1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucScreenImageBK1.Location = new System.Drawing.Point(10, 88);
            this.ucScreenImageBK1.Margin = new System.Windows.Forms.Padding(0);
            this.ucScreenImageBK1.Name = "ucScreenImageBK1";
            this.ucScreenImageBK1.Size = new System.Drawing.Size(372, 372);
            this.ucScreenImageBK1.TabIndex = 683;
            // 
            // ucInfoImage6
            // 
            this.ucInfoImage6.BackColor = System.Drawing.Color.Transparent;
            this.ucInfoImage6.BackgroundImage = global::SOLTEVIA.Properties.Resources.P0M6;
            this.ucInfoImage6.Location = new System.Drawing.Point(366, 634);
            this.ucInfoImage6.Margin = new System.Windows.Forms.Padding(0);
            this.ucInfoImage6.Name = "ucInfoImage6";
            this.ucInfoImage6.Size = new System.Drawing.Size(146, 146);
            this.ucInfoImage6.TabIndex = 682;
            this.ucInfoImage6.DoubleClick += new System.EventHandler(this.ucInfoImage6_DoubleClick);
            // 
            // ucInfoImage5
            // 
            this.ucInfoImage5.BackColor = System.Drawing.Color.Transparent;
            this.ucInfoImage5.BackgroundImage = global::SOLTEVIA.Properties.Resources.P0M5;
            this.ucInfoImage5.Location = new System.Drawing.Point(193, 634);
            this.ucInfoImage5.Margin = new System.Windows.Forms.Padding(0);
            this.ucInfoImage5.Name = "ucInfoImage5";
            this.ucInfoImage5.Size = new System.Drawing.Size(146, 146);
            this.ucInfoImage5.TabIndex = 681;
            this.ucInfoImage5.DoubleClick += new System.EventHandler(this.ucInfoImage5_DoubleClick);
            // 
            // ucInfoImage4
            // 
            this.ucInfoImage4.BackColor = System.Drawing.Color.Transparent;
            this.ucInfoImage4.BackgroundImage = global::SOLTEVIA.Properties.Resources.P0M4;
            this.ucInfoImage4.Location = new System.Drawing.Point(20, 634);
            this.ucInfoImage4.Margin = new System.Windows.Forms.Padding(0);
            this.ucInfoImage4.Name = "ucInfoImage4";
            this.ucInfoImage4.Size = new System.Drawing.Size(146, 146);
            this.ucInfoImage4.TabIndex = 680;
            this.ucInfoImage4.DoubleClick += new System.EventHandler(this.ucInfoImage4_DoubleClick);
            // 
            // ucInfoImage3
            // 
            this.ucInfoImage3.BackColor = System.Drawing.Color.Transparent;
            this.ucInfoImage3.BackgroundImage = global::SOLTEVIA.Properties.Resources.P0M3;
            this.ucInfoImage3.Location = new System.Drawing.Point(366, 480);
            this.ucInfoImage3.Margin = new System.Windows.Forms.Padding(0);
            this.ucInfoImage3.Name = "ucInfoImage3";
            this.ucInfoImage3.Size = new System.Drawing.Size(146, 146);
            this.ucInfoImage3.TabIndex = 679;
            this.ucInfoImage3.DoubleClick += new System.EventHandler(this.ucInfoImage3_DoubleClick);
            // 
            // ucInfoImage2
            // 
            this.ucInfoImage2.BackColor = System.Drawing.Color.Transparent;
            this.ucInfoImage2.BackgroundImage = global::SOLTEVIA.Properties.Resources.P0M2;
            this.ucInfoImage2.Location = new System.Drawing.Point(193, 480);
            this.ucInfoImage2.Margin = new System.Windows.Forms.Padding(0);
            this.ucInfoImage2.Name = "ucInfoImage2";
            this.ucInfoImage2.Size = new System.Drawing.Size(146, 146);
            this.ucInfoImage2.TabIndex = 678;
            this.ucInfoImage2.DoubleClick += new System.EventHandler(this.ucInfoImage2_DoubleClick);
            // 
            // ucInfoImage1
            // 
            this.ucInfoImage1.BackColor = System.Drawing.Color.Transparent;
            this.ucInfoImage1.BackgroundImage = global::SOLTEVIA.Properties.Resources.P0M1;
            this.ucInfoImage1.Location = new System.Drawing.Point(20, 480);
            this.ucInfoImage1.Margin = new System.Windows.Forms.Padding(0);
            this.ucInfoImage1.Name = "ucInfoImage1";
            this.ucInfoImage1.Size = new System.Drawing.Size(146, 146);
            this.ucInfoImage1.TabIndex = 677;
            this.ucInfoImage1.DoubleClick += new System.EventHandler(this.ucInfoImage1_DoubleClick);
            // 
            // ucComboBoxA1
            // 
            this.ucComboBoxA1.BackColor = System.Drawing.Color.Transparent;
            this.ucComboBoxA1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucComboBoxA1.Location = new System.Drawing.Point(403, 134);
            this.ucComboBoxA1.Margin = new System.Windows.Forms.Padding(0);
            this.ucComboBoxA1.Name = "ucComboBoxA1";
            this.ucComboBoxA1.Size = new System.Drawing.Size(108, 24);
            this.ucComboBoxA1.TabIndex = 666;
            // 
            // ucComboBoxA2
            // 
            this.ucComboBoxA2.BackColor = System.Drawing.Color.Transparent;
            this.ucComboBoxA2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucComboBoxA2.Location = new System.Drawing.Point(425, 1000);
            this.ucComboBoxA2.Margin = new System.Windows.Forms.Padding(0);
            this.ucComboBoxA2.Name = "ucComboBoxA2";
            this.ucComboBoxA2.Size = new System.Drawing.Size(108, 24);
            this.ucComboBoxA2.TabIndex = 667;
            this.ucComboBoxA2.Visible = false;
            // 
            // ucComboBoxA3
            // 
            this.ucComboBoxA3.BackColor = System.Drawing.Color.Transparent;
            this.ucComboBoxA3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucComboBoxA3.Location = new System.Drawing.Point(403, 224);
            this.ucComboBoxA3.Margin = new System.Windows.Forms.Padding(0);
            this.ucComboBoxA3.Name = "ucComboBoxA3";
            this.ucComboBoxA3.Size = new System.Drawing.Size(108, 24);
            this.ucComboBoxA3.TabIndex = 668;
            // 
            // ucThemeSetting1
            // 
            this.ucThemeSetting1.BackColor = System.Drawing.Color.Transparent;
            this.ucThemeSetting1.BackgroundImage = global::SOLTEVIA.Properties.Resources.P0主题设置;
            this.ucThemeSetting1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ucThemeSetting1.Location = new System.Drawing.Point(532, 128);
            this.ucThemeSetting1.Margin = new System.Windows.Forms.Padding(0);
            this.ucThemeSetting1.Name = "ucThemeSetting1";
            this.ucThemeSetting1.Size = new System.Drawing.Size(732, 661);
            this.ucThemeSetting1.TabIndex = 676;
            this.ucThemeSetting1.Visible = false;
            // 
            // ucThemeWeb1
            // 
            this.ucThemeWeb1.BackColor = System.Drawing.Color.Transparent;
            this.ucThemeWeb1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucThemeWeb1.BackgroundImage")));
            this.ucThemeWeb1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ucThemeWeb1.Location = new System.Drawing.Point(532, 128);
            this.ucThemeWeb1.Margin = new System.Windows.Forms.Padding(0);
            this.ucThemeWeb1.Name = "ucThemeWeb1";
            this.ucThemeWeb1.Size = new System.Drawing.Size(732, 661);
            this.ucThemeWeb1.TabIndex = 688;
            this.ucThemeWeb1.Visible = false;
            // 
            // ucThemeLocal1
            // 
            this.ucThemeLocal1.BackColor = System.Drawing.Color.Transparent;
            this.ucThemeLocal1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucThemeLocal1.BackgroundImage")));
            this.ucThemeLocal1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ucThemeLocal1.Location = new System.Drawing.Point(532, 128);
            this.ucThemeLocal1.Margin = new System.Windows.Forms.Padding(0);
            this.ucThemeLocal1.Name = "ucThemeLocal1";
            this.ucThemeLocal1.Size = new System.Drawing.Size(732, 661);
            this.ucThemeLocal1.TabIndex = 687;
            // 
            // ucThemeMask1
            // 
            this.ucThemeMask1.BackColor = System.Drawing.Color.Transparent;
            this.ucThemeMask1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucThemeMask1.BackgroundImage")));
            this.ucThemeMask1.Location = new System.Drawing.Point(532, 128);
            this.ucThemeMask1.Margin = new System.Windows.Forms.Padding(0);
            this.ucThemeMask1.Name = "ucThemeMask1";
            this.ucThemeMask1.Size = new System.Drawing.Size(732, 661);
            this.ucThemeMask1.TabIndex = 691;
            this.ucThemeMask1.Visible = false;
            // 
            // FormGALDEVEL
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::SOLTEVIA.Properties.Resources.P0GALDEVEL;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1274, 800);
            this.Controls.Add(this.ucImageCut1);
            this.Controls.Add(this.buttonYDMB);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.labelZXCG);
            this.Controls.Add(this.ucScreenImageBK1);
            this.Controls.Add(this.ucInfoImage6);
            this.Controls.Add(this.ucInfoImage5);
            this.Controls.Add(this.ucInfoImage4);
            this.Controls.Add(this.ucInfoImage3);
            this.Controls.Add(this.ucInfoImage2);
            this.Controls.Add(this.ucInfoImage1);
            this.Controls.Add(this.buttonZTSZ);
            this.Controls.Add(this.buttonYDZT);
            this.Controls.Add(this.buttonBDZT);
            this.Controls.Add(this.buttonDaoRu);
            this.Controls.Add(this.buttonDaoChu);
            this.Controls.Add(this.buttonBCZT);
            this.Controls.Add(this.textBoxCMM);
            this.Controls.Add(this.ucComboBoxA1);
            this.Controls.Add(this.ucComboBoxA2);
            this.Controls.Add(this.ucComboBoxA3);
            this.Controls.Add(this.buttonPower);
            this.Controls.Add(this.buttonDWXS);
            this.Controls.Add(this.ucThemeSetting1);
            this.Controls.Add(this.ucThemeWeb1);
            this.Controls.Add(this.ucThemeLocal1);
            this.Controls.Add(this.ucThemeMask1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(180, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGALDEVEL";
            this.Text = "FormTV";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormGALDEVEL_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormGALDEVEL_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormGALDEVEL_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
