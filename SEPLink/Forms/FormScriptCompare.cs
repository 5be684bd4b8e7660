/*
 * A dialog that compares two of the scripts open in the main window as key=value lines and leaves
 * a text report in CompareResult. The constructor lists the tab titles of AppBase.frm._filler in
 * both combo boxes. The Compare button looks up AppBase.frm.scriptManagerList by the same selected
 * indexes, so it assumes the i-th tab and the i-th script manager belong together. It passes the
 * longer script to CompareMethod first, assembles the report sections, and closes with
 * DialogResult.OK so the caller can read CompareResult. SorterTest wraps an NSort sorter that
 * CompareMethod uses to order the second script's lines.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using NSort;
using CALDEVIA.SEP_HMI.WindowsClasses;

namespace CALDEVIA.SEP_HMI.Forms
{
	/// <summary>
	/// Descrição resumida de FormScriptCompare.
	/// </summary>
	public class FormScriptCompare : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBoxScript1;
		private System.Windows.Forms.ComboBox comboBoxScript2;
		private System.Windows.Forms.Label label2;

		/// <summary>
		/// Variável de designer necessária.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormScriptCompare()
		{
			//
			// Necessário para suporte ao Windows Form Designer
			//
			InitializeComponent();

			for(int i=0;i<AppBase.frm._filler.TabPages.Count;++i)
			{
				comboBoxScript1.Items.Add(AppBase.frm._filler.TabPages[i].Title);
				comboBoxScript2.Items.Add(AppBase.frm._filler.TabPages[i].Title);

			}

			// At this point _CurrScriptIdx still holds its initializer value 0, so the first
			// script shown is the first tab until a caller sets CurrScriptIdx.
			comboBoxScript1.SelectedIndex = CurrScriptIdx; 
			// This needs at least two tabs, because setting index 1 on a list with fewer items
			// throws.
			comboBoxScript2.SelectedIndex = 1; 
		}



		/// <summary>
		/// Limpar os recursos que estão sendo usados.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Código gerado pelo Windows Form Designer
		/// <summary>
		/// Método necessário para suporte ao Designer - não modifique 
		/// o conteúdo deste método com o editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormScriptCompare));
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBoxScript1 = new System.Windows.Forms.ComboBox();
			this.comboBoxScript2 = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.Location = new System.Drawing.Point(168, 104);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(72, 24);
			this.buttonCancel.TabIndex = 0;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOk
			// 
			this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOk.Location = new System.Drawing.Point(88, 104);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(72, 24);
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "Compare";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 24);
			this.label1.TabIndex = 2;
			this.label1.Text = "Compare script : ";
			// 
			// comboBoxScript1
			// 
			this.comboBoxScript1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxScript1.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.comboBoxScript1.Location = new System.Drawing.Point(120, 24);
			this.comboBoxScript1.Name = "comboBoxScript1";
			this.comboBoxScript1.Size = new System.Drawing.Size(216, 21);
			this.comboBoxScript1.TabIndex = 3;
			// 
			// comboBoxScript2
			// 
			this.comboBoxScript2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxScript2.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.comboBoxScript2.Location = new System.Drawing.Point(120, 56);
			this.comboBoxScript2.Name = "comboBoxScript2";
			this.comboBoxScript2.Size = new System.Drawing.Size(216, 21);
			this.comboBoxScript2.TabIndex = 5;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 24);
			this.label2.TabIndex = 4;
			this.label2.Text = "To script : ";
			// 
			// FormScriptCompare
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(344, 130);
			this.Controls.Add(this.comboBoxScript2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.comboBoxScript1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormScriptCompare";
			this.Text = "Compare Parameters";
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			ScriptManager scriptManagerCompareFrom, scriptManagerCompareTo;
			String notInScriptFrom="";
			String samescript="";
			String notInScriptTo="";
			String diffLine="";

			scriptManagerCompareFrom = (ScriptManager) AppBase.frm.scriptManagerList[comboBoxScript1.SelectedIndex];
			scriptManagerCompareTo = (ScriptManager) AppBase.frm.scriptManagerList[comboBoxScript2.SelectedIndex];
			// Each report line starts with ";", the same comment marker that CompareMethod skips,
			// so a report opened as a script yields no key lines.
			_CompareResult = ";Compare results for files :\n;" +  comboBoxScript1.Text + " and " + comboBoxScript2.Text+ "\n\n";

			this.Cursor=Cursors.WaitCursor;
			// The ref targets swap with the argument order. notInScriptTo therefore always gets
			// the keys found only in the first combo's script, and notInScriptFrom the keys found
			// only in the second. Diff pairs list the longer script's line first.
			if(scriptManagerCompareFrom.Lines.Length > scriptManagerCompareTo.Lines.Length)
				CompareMethod(scriptManagerCompareFrom,scriptManagerCompareTo,ref diffLine,ref notInScriptTo,ref notInScriptFrom, ref samescript);
			else
				CompareMethod(scriptManagerCompareTo,scriptManagerCompareFrom,ref diffLine,ref notInScriptFrom,ref notInScriptTo, ref samescript);

			this.Cursor=Cursors.Default;
			_CompareResult += ";********SECTION DIFFERENCE***********\n";
			_CompareResult +=diffLine + "\n";
			_CompareResult += ";********SECTION "+comboBoxScript1.Text +" ONLY ***********\n";
			_CompareResult += notInScriptTo + "\n";
			_CompareResult += ";********SECTION "+comboBoxScript2.Text +" ONLY ***********\n";
			_CompareResult += notInScriptFrom + "\n";
			_CompareResult += ";********SECTION EQUAL***********\n";
			_CompareResult +=samescript + "\n";
			this.DialogResult=DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Splits each non-comment line at its first "=" into key and value, matches each s1 key
		/// against the first equal key in s2 and sorts every pair into diff, same, onlyS1 or
		/// onlyS2. Keys and values are not trimmed, so "a =1" (key "a ") does not match "a=1".
		/// </summary>
		void CompareMethod(ScriptManager s1, ScriptManager s2,ref String diff, ref String onlyS1,ref String onlyS2, ref String same)
		{
			string[] script1Lines = new string[s1.Lines.Length];
			string[] script2Lines = new string[s2.Lines.Length];
			int i;

			for(i=0;i<script1Lines.Length;++i)
				script1Lines[i] = s1.Lines[i];

			for(i=0;i<script2Lines.Length;++i)
				script2Lines[i] = s2.Lines[i];

			SorterTest t= new SorterTest();
			t.Sorter = new NSort.DoubleStorageMergeSort();
			// Only the copy of s2 is sorted. The "only in s2" section therefore comes out in
			// sorted order, while the other sections follow s1's line order.
			t.SortStrinsLexi(script2Lines);

			string[][] script1LinesTokens = new string[script1Lines.Length][];
			string[][] script2LinesTokens = new string[script2Lines.Length][];

			// Comment lines (";" or "#" first) and lines without "=" keep a null token row.
			// A line splits at its first "=" only, so "a=b=c" has the value "b=c".
			for(int k=0;k<script1Lines.Length;++k)
				if( script1Lines[k].IndexOf(";")!= 0 && script1Lines[k].IndexOf("#")!= 0 && script1Lines[k].IndexOf("=")!= -1)
					script1LinesTokens[k] = script1Lines[k].Split("=".ToCharArray(), 2);

			for(int k=0;k<script2Lines.Length;++k)
				if( script2Lines[k].IndexOf(";")!= 0 && script2Lines[k].IndexOf("#")!= 0 && script2Lines[k].IndexOf("=")!= -1)
					script2LinesTokens[k] = script2Lines[k].Split("=".ToCharArray(), 2);

			// Indexed by position in dest, which is never longer than script2Lines. Matched
			// entries are set to -1, and the rest keep the default 0.
			int[] used=new int[script2Lines.Length];
			ArrayList source = new ArrayList() ;
			ArrayList source1 = new ArrayList() ;
			// A null token row throws when indexed, and the empty catch skips it before either Add
			// runs. source and source1 stay aligned key/value pairs.
			for(int d=0;d<script1Lines.Length;d++) {
				try {
					source1.Add(script1LinesTokens[d][1]);
					source.Add(script1LinesTokens[d][0]);
				}
				catch
				{
				}
			}
			ArrayList dest = new ArrayList() ;
			ArrayList dest1 = new ArrayList() ;
			for(int d=0;d<script2Lines.Length;d++) {
				try {
					dest1.Add(script2LinesTokens[d][1]);
					dest.Add(script2LinesTokens[d][0]);
				}
				catch
				{
				}
			}
				
			int j;
				try {
				int comparedresult; 
				int index;
				for(j=0; j< source.Count;j++) 
				{
					try
					{
						// IndexOf returns the first equal key only. When s2 has a key twice, the
						// later copy stays unmarked and lands in onlyS2, and duplicate keys in s1
						// all compare against that same first entry.
						index = dest.IndexOf(source[j]) ;
						if(index ==-1)// Missing in the target.
						{ //on n'est pas contient s2
							onlyS1+=";"+ (string) source[j]+"="+source1[j]+"\n";
						}
						else
						{
							used[index] = -1; // Used
							// Values must match exactly. For example, "x=1" against "x=1 " gives a
							// nonzero result and goes to diff.
							comparedresult = ((string)source1[j]).CompareTo((string)dest1[index]);
							if(comparedresult == 0) // Script is equal
							{
								same += ";"+(string) source[j]+"="+source1[j]+"\n";
							}
							else
							{
								diff += ";"+(string) source[j]+"="+source1[j]+"\n";
								diff += ";"+(string)dest[index]+"="+(string)dest1[index]+"\n";
							}
						}
					}
					catch {}
				}
				// now the not marked ones
				for(j=0; j< dest.Count;j++) 
				{
					// Every s2 pair that no s1 key claimed still holds 0 here.
					if(used[j]!=-1)
					{ //on n'est pas contenu dans s1
						onlyS2+=";"+(string) dest[j]+"="+dest1[j]+"\n";
					}
				}
			}
			catch {}
		}
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult=DialogResult.Cancel;
			Close();
		}

		private int _CurrScriptIdx = 0;
		/// <summary>
		/// Stays empty until Compare is pressed, and Cancel leaves it unchanged.
		/// </summary>
		private string _CompareResult="";

		public string CompareResult
		{
			get
			{
				return this._CompareResult;
			}
		}

		public int CurrScriptIdx
		{
			get
			{
				return this._CurrScriptIdx;
			}
			set
			{
				this._CurrScriptIdx = value;
				// Also moves the first combo box, so the value must be a valid tab index.
				comboBoxScript1.SelectedIndex = value;
			}
		}
	}//end class FormScriptCompare

	/// <summary>
	/// Sorter must be assigned before either method is called, because both call it directly.
	/// </summary>
	public class SorterTest
	{
		NSort.ISorter sorter = null;
		public NSort.ISorter Sorter
		{
			get
			{
				return sorter;
			}
			set
			{
				sorter = value;
			}
		}

		public void SortTest() 
		{
			
			Random Rnd = new Random() ;
			int[] source = new int[1000] ;
			for(int i=0;i<source.Length;i++) 
				source[i] = Rnd.Next() ;
			SortedList list = new SortedList() ;
			foreach(int i in source)
				list.Add(i,null);
			
			Sorter.Sort(source) ;
			
			int j=0;
			foreach(int i in list.Keys) 
				j++;
		}

		/// <summary>
		/// CompareMethod ignores any return value and uses the same array afterwards, so it depends
		/// on the sort reordering the array it passes in.
		/// </summary>
		public void SortStrinsLexi(string[] list) 
		{
			Sorter.Sort(list) ;
		}
	}
}//end namespace CALDEVIA.SEP_HMI.Forms
