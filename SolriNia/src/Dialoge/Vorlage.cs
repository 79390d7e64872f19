/*
 * Sets up a CplForm dialog that shows one large CplDisplayImage. The constructor builds the
 * controls and then sets m_isInitialized. DlgInit fills in the title, the help topic and the
 * option fields, then fills the resource, tooltip and help maps. Finally it runs defaults, which
 * sets m_defaults_is_running so that action does nothing during that time.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SolriNia.Basics;
using SolriNia.Controls;
using Cpl_Net;
using Cpl_Net.Basics;

namespace SolriNia.Dialoge
{
	public class Vorlage : CplForm
	{
		private System.ComponentModel.IContainer components = null;
		private CplDisplayImage cplDisplayImage1;

		public Vorlage()
		{
			InitializeComponent();
			// Set only after InitializeComponent has finished, so it holds once every control
			// exists.
			m_isInitialized = true;
		}

		public override void DlgInit()
		{
			setFormText("", "");
			// The version is read from the "CURVER" config key into m_curVer, which is passed by
			// ref.
			m_helpTopic = "cysator_";

			// load options
			Main.cfgGet("CURVER", ref m_curVer);
			// set .. aufmaß options
			m_bez = "DRILL";

			// The maps are filled only after the options are loaded, and each filler except
			// setHelpMAP pushes its entries onto this.Controls right away.
			setRscMAP();
			setTooltipMAP();
			setHelpMAP();
			// festlegen welche textboxen gefiltert werden
			cplEditProp cpe = new cplEditProp();
			// cpe describes a float text box with precision 2 in millimetres; it is set up here
			// but not passed anywhere within this method.
			cpe.type = cplTextBox.type.kFloat;
			cpe.flag = 71;
			cpe.prec = 2;
			cpe.baseUnits = lUnit.kMilliMeter;
			defaults();
		}

        private void setRscMAP()
        {
            // base
            RSC_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, "DLG_001", "Ok"));
            // Each item pairs a control name with a resource key and fallback text; upd("RSC", …)
            // then applies the whole list to the controls.
            RSC_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "DLG_002", "Abbrechen"));
            // set the resources
            this.upd("RSC", this.Controls);
        }

        private void setTooltipMAP()
        {
            // These entries are keyed by literal control names and not by control fields, so they
            // depend on controls with those names existing.
            TT_MAP.Add(new CtrlResourceItem("btn_layer", "CYSATOR_MFC_MAT_009", "Layer"));
            TT_MAP.Add(new CtrlResourceItem("btn_hatch", "CYSATOR_MFC_MAT_010", "Schraffur"));
            TT_MAP.Add(new CtrlResourceItem("btn_txtgen", "CYSATOR_MFC_MAT_011", "Beschriftung"));
            // set the resources
            this.upd("TT", this.Controls);
        }

        private void setHelpMAP()
        {
            HLP_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, "CYSATOR_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "CYSATOR_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(this.btn_Help.Name, "CYSATOR_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));

        }

		
        private void action(string key)
        {
            // Returns at once while defaults is running.
            if (m_defaults_is_running) return;
            if (key == "")
            {
            }
            else if (key == "")
            {
            }
        }

        private void defaults()
        {
            // The flag is raised before and cleared after the body of defaults, marking the span
            // during which action ignores every key.
            m_defaults_is_running = true;


            m_defaults_is_running = false;
        }
        
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Vorlage));
            this.cplDisplayImage1 = new SolriNia.Controls.CplDisplayImage();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cplDisplayImage1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(407, 456);
            this.panel4.TabIndex = 0;
            // 
            // cplDisplayImage1
            // 
            this.cplDisplayImage1.BackColor = System.Drawing.SystemColors.Control;
            this.cplDisplayImage1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cplDisplayImage1.Location = new System.Drawing.Point(19, 15);
            this.cplDisplayImage1.Name = "cplDisplayImage1";
            this.cplDisplayImage1.Size = new System.Drawing.Size(334, 329);
            this.cplDisplayImage1.TabIndex = 1;
            this.cplDisplayImage1.TabStop = false;
            // 
            // Vorlage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 488);
            this.Controls.Add(this.cplDisplayImage1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Vorlage";
            this.Text = "Form1";
            this.Controls.SetChildIndex(this.cplDisplayImage1, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cplDisplayImage1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
		
		

	}
}
