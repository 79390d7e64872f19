/*
 * Defines a test dialog on top of CplForm. It shows one CplDisplayImage inside a scrolling
 * FlowLayoutPanel and tries out reflection in two ways. DlgInit runs GetMethodsInfo.getInfo, which
 * finds methods of that class by binding flags and calls one of them. button1_Click writes to the
 * configuration through Main.cfgSet every public property that carries CfgMapperAttribute. The
 * path it writes to comes from the attribute, and the value comes from the property's current
 * value on this instance.
 */
using System;
using Cpl_Net;
using SolriNia.Basics;
using SolriNia.Controls;
using Cpl_Net.Basics;
using System.Reflection;

namespace SolriNia.Dialoge
{
	public class TestForm : CplForm
	{
        /// <summary>
        /// Backing fields for the three properties; _txt starts as an empty string, while
        /// _nurFuerMich starts as null.
        /// </summary>
        bool _isTxt;
        string _nurFuerMich, _txt = "";

		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private SolriNia.Controls.CplDisplayImage cplDisplayImage13;

		public TestForm()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		public override void DlgInit()
		{
            GetMethodsInfo.getInfo();


		}

        /// <summary>
        /// Maps this property to the config path {"*GARRATIX*", "TXT"}; button1_Click reads the
        /// attribute and the value through reflection, never through the property name.
        /// </summary>
        [CfgMapper(new object[] { "*GARRATIX*", "TXT" }) ]
        public string Txt
        {
            get
            {
                return _txt;
            }
            set
            {
                _txt = value;
            }
        }

        [CfgMapper(new object[] { "*GARRATIX*", "IS_TXT" })]
        public bool isTxt
        {
            get
            {
                return _isTxt;
            }
            set
            {
                _isTxt = value;
            }
        }


        /// <summary>
        /// Carries no CfgMapperAttribute, so button1_Click passes over it and its value is never
        /// written to the configuration.
        /// </summary>
        public string NurFuerMich
        {
            get
            {
                return _nurFuerMich;
            }
            set
            {
                _nurFuerMich = value;
            }
        }
        private void textBox1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {

            var p = typeof(TestForm);
            // GetProperties without flags returns the public instance and static properties,
            // including those inherited from CplForm, so an inherited property with the attribute
            // would be written too.
            PropertyInfo[] pp = p.GetProperties();

            object[] attrs = new object[] { };
            foreach (PropertyInfo _p in pp)
            {
                // Passing true also returns attributes inherited from base declarations; the
                // as-cast below ignores every attribute of another type.
                attrs = _p.GetCustomAttributes(true);
                foreach (Attribute attr in attrs)
                {
                    var p_attr = attr as CfgMapperAttribute;
                    if (p_attr != null)
                    {
                        string info = _p.Name;
                        object val = _p.GetValue(this, null);
                        var cfgPath = p_attr.CfgPath;
                        // The path array is handed over unchanged with the boxed value, e.g. Txt =
                        // "abc" gives cfgSet({"*GARRATIX*", "TXT"}, "abc"), and isTxt passes a
                        // boxed bool.
                        Main.cfgSet(cfgPath, val);
                    }
                }
            }
        }

        private void tb1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        #region Component Designer generated code
		/// <summary>
		/// Disposes the designer container when it exists, then lets CplForm release its own
		/// resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

        #endregion

        private void flowLayoutPanel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        private void cplDisplayImage13_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Besides creating the panel and image, this moves the inherited panel4; the two
        /// SetChildIndex(…, 0) calls leave panel4 at index 0, in front of flowLayoutPanel1.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cplDisplayImage13 = new SolriNia.Controls.CplDisplayImage();
            this.panel4.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cplDisplayImage13)).BeginInit();
            this.SuspendLayout();
            //
            //panel4
            //
            this.panel4.Location = new System.Drawing.Point(58, 316);
            //
            //flowLayoutPanel1
            //
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.cplDisplayImage13);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(24, 18);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(264, 206);
            this.flowLayoutPanel1.TabIndex = 38;
            this.flowLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.flowLayoutPanel1_Paint);
            //
            //cplDisplayImage13
            //
            this.cplDisplayImage13.BackColor = System.Drawing.SystemColors.Control;
            this.cplDisplayImage13.Cursor = System.Windows.Forms.Cursors.Default;
            this.cplDisplayImage13.Location = new System.Drawing.Point(3, 3);
            this.cplDisplayImage13.Name = "cplDisplayImage13";
            this.cplDisplayImage13.Size = new System.Drawing.Size(130, 103);
            this.cplDisplayImage13.TabIndex = 12;
            this.cplDisplayImage13.TabStop = false;
            this.cplDisplayImage13.Click += new System.EventHandler(this.cplDisplayImage13_Click);
            //
            //TestForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.ClientSize = new System.Drawing.Size(340, 342);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "TestForm";
            this.Text = "TestForm";
            this.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.panel4.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cplDisplayImage13)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }


    /// <summary>
    /// AllowMultiple = false, so a property carries at most one config path.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class CfgMapperAttribute : Attribute
    {
        object[] _cfgPath;
        public object[] CfgPath
        {
            get
            {
                return _cfgPath;
            }
            set
            {
                _cfgPath = value;
            }

        }
        public CfgMapperAttribute(object[] cfgPath)
        {
            CfgPath = cfgPath;
        }
    }

    public class GetMethodsInfo
    {

        public GetMethodsInfo()
        {

        }

        public bool Method1(string name, double val)
        {
            return true;
        }

        public void Method2()
        {
        }

        public static void Method3()
        {
        }

        protected void Method4()
        {
        }

        private void Method5()
        {
        }

        /// <summary>
        /// Each GetMethods call replaces filteredList, so only the last query reaches the loop: it
        /// holds the public instance methods declared here, Method1 and Method2, while static
        /// Method3, protected Method4 and private Method5 are left out.
        /// </summary>
        public static void getInfo()
        {

            EventInfo[] ifoe = typeof(GetMethodsInfo).GetEvents();
            MemberInfo[] list = typeof(GetMethodsInfo).GetMembers();
            MethodInfo[] filteredList = typeof(GetMethodsInfo).GetMethods();
            filteredList = typeof(GetMethodsInfo).GetMethods(BindingFlags.Public | BindingFlags.Instance);
            filteredList = typeof(GetMethodsInfo).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance);
            filteredList = typeof(GetMethodsInfo).GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            filteredList = typeof(GetMethodsInfo).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);



            foreach (var mi in filteredList)
            {
                if(mi.MemberType == MemberTypes.Method)
                {
                    if (mi.Name.Contains("Method1"))
                    {
                        // Calls Method1 on a fresh instance with ("test", 20.0); the argument
                        // types must match its (string, double) signature, and the returned true
                        // is discarded.
                        mi.Invoke(new GetMethodsInfo(), new object[] { "test", 20d });
                    }
                }
            }
        }

    }
}
