/*
 * Resolves a variable name to a hex address by scanning a map file whose line layout is chosen
 * from the file's extension. Setting MapFilePath picks the layout, saves the path to the registry
 * and copies the file into the temp folder. Each lookup recopies the file when the source has a
 * newer write time, then opens the copy into a shared stream field that the layout methods read
 * line by line. A name written as "name+expr" has expr evaluated and added to the found address,
 * and found addresses come back prefixed with "h".
 */
using System;
using System.Windows.Forms;
using System.IO;
using MathParser;
using CALDEVIA.SEP_HMI.Utilities.HELPER_CLASSES;

namespace CALDEVIA.SEP_HMI.Utilities.MapManager
{
	public class MapFileManager
	{
		/// <summary>
		/// Set by the MapFilePath setter from the extension: .map gives TI28, .mpr gives UCB2_DSP,
		/// .txt gives UCB2_HPC and .prr gives UCB1.
		/// </summary>
		public enum MapType
		{
			UCB1,
			UCB2_HPC,
			UCB2_DSP,
			TI28
		}
		private string _MapFilePath;
		private string _OpenMapFilePath="";
		private StreamReader _OpenMapFileStream;
		private DateTime FileLastModified;
		public MapType DevEnv;
		public MapFileManager()
		{
		}
		/// <summary>
		/// MapFilePath must already be set to an accepted file, because this opens the temp copy
		/// made by the setter rather than the source file.
		/// </summary>
		public string findVarAddress(string var_name)
		{
			if(CheckModified())
			{
				ReplaceOpenMapFile();
			}

			StreamReader sr; 
			string RetStr;
			// The stream is stored in the field because the layout methods read from it instead of
			// taking a parameter; it is disposed once the result is returned.
			using(sr=_OpenMapFileStream=File.OpenText(_OpenMapFilePath))
			{
				switch(DevEnv)
				{
					case MapType.UCB1:
						RetStr=UCB1_find(var_name);
						break;
					case MapType.UCB2_HPC:
						RetStr=UCB2_HPC_find(var_name);
						break;
					case MapType.UCB2_DSP:
						RetStr=UCB2_DSP_find(var_name);
						break;
					case MapType.TI28:
						RetStr=TI28_find(var_name);
						break;
					default:
						RetStr="";
						break;
				}

				return RetStr;
			}

		}

		private class MapException : ApplicationException
		{
			public MapException(string desc) : base(desc) {}
			public MapException(Exception e) : base("Map File Exception", e) {}
		}

		private string UCB1_find(string var_name)
		{
			throw (new MapException("Could not find the variable\n" + var_name + " in the file\n" + this._MapFilePath));
		}

		private string UCB2_HPC_find(string var_name)
		{
			// The check is made against the source file, not the temp copy, so a deleted source
			// returns "" even while a copy still exists.
			if(!File.Exists(_MapFilePath))
			{
				return "";
			}

			string NextLine;
			int offset=0;
			// For example, "buf+4" turns var_name into "buf", sets offset to 4 and returns true;
			// without a '+', both stay unchanged and false is returned.
			bool isaddition = ParseStr(var_name, ref var_name, ref offset);

			while((NextLine=_OpenMapFileStream.ReadLine()) != null)
			{
				// Matches are checked for a space on each side, so a name that only appears inside
				// a longer symbol, or at the very start or end of the line, is passed over.
				int index=NextLine.IndexOf(var_name);
				if(index>0 && NextLine[index-1]==' ' &&
					index+var_name.Length<NextLine.Length && NextLine[index+var_name.Length]==' ' )
				{
					// The address is the last space-separated field with its first two characters
					// skipped.
					string var_address = NextLine.Substring(NextLine.LastIndexOf(' ')+3);
					// For example, address "1F00" with offset 4 gives 0x1F04, written back as
					// "1F04" in uppercase hex without leading zeros.
					if(isaddition)
						var_address=(Convert.ToInt32(var_address,16)+offset).ToString("X");

					return "h"+var_address;
				}
			}
			throw (new MapException("Could not find the variable\n" + var_name + " in the file\n" + this._MapFilePath));

		}

		private string UCB2_DSP_find(string var_name)
		{
			if(!File.Exists(_MapFilePath))
			{
				return "";
			}

			string NextLine;
			int offset=0;
			bool isaddition = ParseStr(var_name, ref var_name, ref offset);

			while((NextLine=_OpenMapFileStream.ReadLine()) != null)
			{
				int index=NextLine.IndexOf(var_name);
				// The name must end the line, so a longer symbol that starts with it is passed over.
				if( index>0 && NextLine[index-1]==' ' &&
					index+var_name.Length==NextLine.Length)
				{
					// The address is the first field up to the first space; the space check above
					// guarantees the line contains one.
					string var_address = NextLine.Substring(0, NextLine.IndexOf(' '));

					if(isaddition)
						var_address=(Convert.ToInt32(var_address,16)+offset).ToString("X");

					return     "h"+var_address ;
				}
			}
			
			throw (new MapException("Could not find the variable\n" + var_name + " in the file\n" + this._MapFilePath));

		}

		private string TI28_find(string var_name)
		{
			if(!File.Exists(_MapFilePath))
			{
				return "";
			}

			string NextLine;
			int offset=0;
			bool isaddition = ParseStr(var_name, ref var_name, ref offset);

			while((NextLine=_OpenMapFileStream.ReadLine()) != null)
			{
				int index=NextLine.IndexOf(var_name);
				// The name must end the line, so a longer symbol that starts with it is passed over.
				if( index>0 && NextLine[index-1]==' ' &&
					index+var_name.Length==NextLine.Length)
				{
					string var_address = NextLine.Substring(0, NextLine.IndexOf(' '));

					if(isaddition)
					{
						var_address=(Convert.ToInt32(var_address,16)+offset).ToString("X");
					}

					return     "h"+var_address ;
				}
			}
			
			throw (new MapException("Could not find the variable\n" + var_name + " in the file\n" + this._MapFilePath + "\n\n"));

		}


		public string MapFilePath
		{
			get
			{
				return _MapFilePath;
			}
			set
			{
				// An empty path is stored as-is, leaving DevEnv, the registry value and the temp
				// copy unchanged.
				if(value=="")
				{
					_MapFilePath=value;
					return;
				}

				string FileExtension = value.Substring(value.LastIndexOf('.'));
				if(FileExtension.ToUpper()==".MAP")
					DevEnv = MapType.TI28;
				else if(FileExtension.ToUpper()==".MPR")
					DevEnv=MapType.UCB2_DSP;
				else if(FileExtension.ToUpper()==".TXT")
					DevEnv=MapType.UCB2_HPC;
				else if(FileExtension.ToUpper()==".PRR")
					DevEnv=MapType.UCB1;
				else
				{ 
					// An unrecognised extension returns early, so the previous path, layout and
					// copy stay in use.
					MessageBox.Show("Please choose *.txt, *.mpr or *.map file.","File Extension Error",
						MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;

				}

				SEPLinkRegistry.AddRegVal("MapFilePath",value,"");
				_MapFilePath=value;
				ReplaceOpenMapFile();
			}
		}

		private void ReplaceOpenMapFile()
		{
			try
			{
				// The stream from the last lookup is closed first so that the temp file can be
				// overwritten.
				if(File.Exists(_OpenMapFilePath))
				{
					try
					{
						_OpenMapFileStream.Close();
					}
					catch{};
				}

				int FilenameIndex = _MapFilePath.LastIndexOf(Path.DirectorySeparatorChar);
				//symbol file path. no \\ before the file name
				_OpenMapFilePath=Path.GetTempPath()+
					_MapFilePath.Substring(FilenameIndex+1, _MapFilePath.Length-FilenameIndex-1);
				// Any copy failure is swallowed, leaving the previous copy in use until a copy succeeds.
				File.Copy(_MapFilePath, _OpenMapFilePath, true);
				FileLastModified=File.GetLastWriteTime(_MapFilePath);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns true only when the source's write time is later than the time recorded at the
		/// last successful copy; any error reading that time returns false, so the existing copy is
		/// kept.
		/// </summary>
		private bool CheckModified()
		{
			try
			{
				// The time is taken only once the copy is made (ReplaceOpenMapFile), so a copy that
				// fails is tried again at the next lookup.
				if(FileLastModified<File.GetLastWriteTime(_MapFilePath))
				{
					return true;
				}
				else
					return false;
			}
			catch(Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Splits at the first '+'. For example, "a+2*3" gives "a" and 6, and the cast to int
		/// truncates any fraction toward zero.
		/// </summary>
		private bool ParseStr(string InputStr, ref string OutputStr, ref int ExpressionResult)
		{
			int Index;
			if((Index=InputStr.IndexOf('+')) < 0)
				return false;
			
			OutputStr=InputStr.Substring(0, Index);
			string strExpression=InputStr.Substring(Index+1);
			ExpressionResult=(int)CalcExpression(strExpression);
			return true;
		}

		private double CalcExpression(string expression)
		{
			Parser parser = new Parser();
             
			// An expression the parser rejects yields 0, so a bad offset adds nothing to the
			// address.
			if (!parser.Evaluate(expression))
			{
				return 0;
			}
			else
			{
				return parser.Result;
			}
		}
	}
}
