/*
 * A drop-down list that shows the values of a Cpl_Net.DataItem and maps between row indexes and
 * the item's keys. It relies on each row's index matching that key's position in getKeyList.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Cpl_Net;

namespace SolriNia.Controls {
    public class CplComboBox : ComboBox {
        private System.ComponentModel.IContainer components = null;

        public CplComboBox() {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the string values of data in key order, one row for each key.
        /// </summary>
        public void addDataItemValues(Cpl_Net.DataItem data) {
            // Clearing first keeps row i paired with key i; null data leaves the list empty.
            this.Items.Clear();
            object[] keys = new object[] { };
            if(data != null)
                data.getKeyList(ref keys);
            for(int i = 0; i < keys.Length; i++) {
                string v = "";
                data.get(keys[i], ref v);
                // An empty value keeps its row too, as selectDataItemKey and
                // getDataItemKeyAtIndex take row indexes as indexes of the key list.
                this.Items.Add(v);
            }
        }

        public void selectDataItemKey(object key, Cpl_Net.DataItem data) {
            // A null key, null data or a key not in the list leaves the selection unchanged.
            if(key == null)
                return;
            object[] keys = new object[]{};
            if(data != null) {
                data.getKeyList(ref keys);
                if( keys.Length > 0 &&
                    Cpl_CSharp.Basics.CplArray.Contains<object>(keys, key))
                    this.SelectedIndex = Cpl_CSharp.Basics.CplArray.IndexOf<object>(keys, key);
            }
        }

        public string getDataItemKeyAtIndex(int selectedIndex, Cpl_Net.DataItem data) {
            object[] keys = new object[] { };
            string key = "";
            if(data != null) {
                data.getKeyList(ref keys);
                // With keys {"a", "b"}, index 1 gives "b", while 2 or -1 gives an empty string; a
                // key that isn't a string makes the cast throw.
                if(selectedIndex >= 0 && keys.Length > selectedIndex)
                    key = (string)keys[selectedIndex];
            }
            return key;
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// DropDownList lets the user pick only listed rows, not type text.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ResumeLayout(false);
        }
    }
}
