/*
 * Reads a binary motor database file made of fixed 256-byte records into an array of structs, then
 * copies selected fields, scaled and turned into text, into the "MotorTable" table of a DataSet
 * loaded from a Jet .mdb file. A DataAccessTierClass must first have fnGetDataConnection succeed,
 * which sets up the connection, adapter and DataSet. It is then passed to
 * translate_MLDataBase_To_OLEDB, which parses the file with RetrieveData and refills the table
 * with BuildOLEDBTable. Both steps share MT3 and NumberOfMotors, which each read of a file
 * overwrites.
 */
using System;
using System.IO;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CALDEVIA.SEP_HMI.Forms.MotorDataBase
{
    /// <summary>
    /// Summary description for MotorDBType.
    /// </summary>	
    public class MotorDBType
    {
        /// <summary>
        /// defines database structure.
        /// </summary>
        internal struct MotorType3
        {
            /// <summary>
            /// Fields are filled in declaration order from consecutive offsets of a 256-byte
            /// record: strings from raw bytes cut at the first NUL, short fields from 2 bytes and
            /// int fields from 4 bytes. Name takes bytes 0–24 and Desc takes bytes 25–74.
            /// </summary>
            public string Name;
            public string Desc;
            public short MotorType;
            public short MIPEAK;
            public short MICONT;
            public int MSPEED;
            public short MBEMF;
            public short MBEMFCOMP;
            public int MJ;
            public int MLMIN;
            public short MPOLES;
            public short Menctype;
            public int mencres;
            public int MENCOFF;
            public int Msinint;
            public short MHALLINVA;
            public short MHALLINVB;
            public short MHALLINVC;
            public short MHALLPHASE;
            public short mrespoles;
            public short Mphase;
            public short filtmode;
            public short LPFHZ1;
            public short LPFHZ2;
            public short MLGAINP;
            public short MLGAINZ;
            public short MLGAINC;
            public short MVGAINF;
            public short MVGAINH;
            public short MTANGLP;
            public short MTANGLC;
            public short MVANGLF;
            public short MVANGLH;
            public int mpitch;
            public short LMIMAG;
            public int LMVBASE;
            public short LMLMAG;
            public short LMLSTATOR;
            public short LMLROTOR;
            public short LMSLIPLIM;
            public int LMGD;
            public int LMGDI;
            public int LMGQ;
            public int LMGQI;
            public short LMFLPHZ;
            public short LMTROTOR;
            /// <summary>
            /// Fill covers bytes 187–253 and CrLf covers bytes 254–255, so LMTROTOR at 185–186 ends
            /// the numeric data and the record totals exactly 256 bytes.
            /// </summary>
            public string Fill;
            public string CrLf;
        }

        /// <summary>
        /// Holds records in file order from index 0. Entries past NumberOfMotors may keep values
        /// from an earlier, longer file. A file with more than 65535 full records would index past
        /// the end and throw.
        /// </summary>
        internal MotorType3[] MT3 = new MotorType3[0xffff/*65535*/];
        /// <summary>
        /// Reset for each file read, so only that file's records are counted.
        /// </summary>
        private int NumberOfMotors = 0;

        public MotorDBType()
        {  
        }

        /// <summary>
        /// Does nothing, without any message, if the path does not exist. BuildOLEDBTable uses
        /// datc's adapter and DataSet, so those must already be set. The rows are only put in
        /// datc.dSet, and this class writes nothing back to the .mdb file.
        /// </summary>
        public void translate_MLDataBase_To_OLEDB(string FilePath,DataAccessTierClass datc)
        {
			if(File.Exists(FilePath) == true)
			{
				RetrieveData(FilePath);
				BuildOLEDBTable(datc);
			}
        }

        /// <summary>
        /// Returns a copy, since MotorType3 is a value type. The index is not checked against
        /// NumberOfMotors, so an index past the last record read yields a default or earlier-loaded
        /// entry, and one outside 0–65534 throws.
        /// </summary>
        internal MotorType3 GetDatabaseStruct(int Index)
        {
            return MT3[Index];
        }

        private void BuildOLEDBTable(DataAccessTierClass datc)
        {
            // Fill first reloads MotorTable from the database so the table has its columns, then
            // the loop empties it of every row. RemoveAt drops rows outright rather than marking
            // them deleted.
            datc.dAdapter.Fill(datc.dSet, "MotorTable");
            while (datc.dSet.Tables["MotorTable"].Rows.Count > 0)
                datc.dSet.Tables["MotorTable"].Rows.RemoveAt(0);
            // LoadDataRow maps values to columns by position, so the slot order must match the
            // table's columns: row number, type, name, then the scaled values.
            object[] motorData = new object[18];

            // Starts at 1, so the record in MT3[0] is not loaded. The number in slot 0 equals the
            // record's position in the file.
            for (int i = 1; i < NumberOfMotors; i++)
            {
                motorData[0] = i;
                motorData[1] = MT3[i].MotorType;
                motorData[2] = MT3[i].Name;
                // Values become strings in the current culture. For example, MIPEAK 125 gives
                // "12.5", MJ 2500000 gives "2.5" and MLMIN 350 gives "3.5". Under a culture that
                // uses a comma separator these read "12,5", "2,5" and "3,5".
                motorData[3] = (MT3[i].MIPEAK / 10d).ToString();
                motorData[4] = (MT3[i].MICONT / 10d).ToString();
                motorData[5] = (MT3[i].MSPEED).ToString();
                motorData[6] = (MT3[i].MBEMF).ToString();
                motorData[7] = (MT3[i].MBEMFCOMP).ToString();
                motorData[8] = (MT3[i].MJ / Math.Pow(10, 6)).ToString();
                motorData[9] = (MT3[i].MLMIN / 100d).ToString();
                motorData[10] = (MT3[i].MPOLES).ToString();
                // The short is promoted to int before multiplying, so a gain of 3276 gives "32760"
                // without overflow.
                motorData[11] = (MT3[i].MLGAINP * 10).ToString();
                motorData[12] = (MT3[i].MLGAINC * 10).ToString();
                motorData[13] = (MT3[i].MLGAINZ * 10).ToString();
                motorData[14] = (MT3[i].MTANGLP).ToString();
                motorData[15] = (MT3[i].MTANGLC).ToString();
                motorData[16] = (MT3[i].MVANGLF).ToString();
                motorData[17] = (MT3[i].MVANGLH).ToString();
                // acceptChanges true leaves each added row Unchanged, so an adapter Update would
                // not insert it.
                datc.dSet.Tables["MotorTable"].LoadDataRow(motorData, true);
            }
        }

        private void RetrieveData(string FilePath)
        {
            byte[] buffer = new byte[256];
            // Each record is a fixed 256 bytes; a trailing partial record is not read.
            FileStream fs = File.OpenRead(FilePath);
            int i = 0;
            long FilePosition = 0;
            // The count restarts here while i indexes MT3 from 0, so both advance together. They
            // end equal to the number of full records. For example, a 1000-byte file gives 3
            // records (768 bytes), and its last 232 bytes are ignored.
            NumberOfMotors = 0;
            while (fs.Length - FilePosition >= 256)
            {
                // Each pass refills the same buffer, and every field below is read from a fixed
                // offset within it.
                fs.Read(buffer, 0, 256);
                FilePosition += 256;
                NumberOfMotors += 1;

                //Name [25]
                ConvertByteArray_To_String(true, buffer, ref MT3[i].Name, 0, 25, true);
                //Desc [50]
                ConvertByteArray_To_String(true, buffer, ref MT3[i].Desc, 25, 50, true);
                //Motor Type [2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].MotorType, 75);
                //MIPEAK [2] 10mA
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].MIPEAK, 77);
                //MICONT [2] 10mA
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].MICONT, 79);
                //MSPEED [4]
                ConvertByteArray_To_Long(true, buffer, ref MT3[i].MSPEED, 81);
                //MBEMF [2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].MBEMF, 85);
                //MBEMFCOMP [2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].MBEMFCOMP, 87);
                //MJ[4]
                ConvertByteArray_To_Long(true, buffer, ref MT3[i].MJ, 89);
                //MLMIN[4]
                ConvertByteArray_To_Long(true, buffer, ref MT3[i].MLMIN, 93);
                //MPOLES[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].MPOLES, 97);
                //Menctype[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].Menctype, 99);
                //mencres[4]
                ConvertByteArray_To_Long(true, buffer, ref MT3[i].mencres, 101);
                //MENCOFF[4]
                ConvertByteArray_To_Long(true, buffer, ref MT3[i].MENCOFF, 105);
                //Msinint[4]
                ConvertByteArray_To_Long(true, buffer, ref MT3[i].Msinint, 109);
                //MHALLINVA[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].MHALLINVA, 113);
                //MHALLINVB[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].MHALLINVB, 115);
                //MHALLINVC[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].MHALLINVC, 117);
                //MHALLPHASE[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].MHALLPHASE, 119);
                //mrespoles[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].mrespoles, 121);
                //Mphase[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].Mphase, 123);
                //filtmode[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].filtmode, 125);
                //LPFHZ1[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].LPFHZ1, 127);
                //LPFHZ2[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].LPFHZ2, 129);
                //MLGAINP[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].MLGAINP, 131);
                //MLGAINZ[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].MLGAINZ, 133);
                //MLGAINC[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].MLGAINC, 135);
                //MVGAINF[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].MVGAINF, 137);
                //MVGAINH[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].MVGAINH, 139);
                //MTANGLP[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].MTANGLP, 141);
                //MTANGLC[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].MTANGLC, 143);
                //MVANGLF[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].MVANGLF, 145);
                //MVANGLH[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].MVANGLH, 147);
                //mpitch[4]
                ConvertByteArray_To_Long(true, buffer, ref MT3[i].mpitch, 149);
                //LMIMAG[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].LMIMAG, 153);
                //LMVBASE[4]
                ConvertByteArray_To_Long(true, buffer, ref MT3[i].LMVBASE, 155);
                //LMLMAG[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].LMLMAG, 159);
                //LMLSTATOR[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].LMLSTATOR, 161);
                //LMLROTOR[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].LMLROTOR, 163);
                //LMSLIPLIM[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].LMSLIPLIM, 165);
                //LMGD[4]
                ConvertByteArray_To_Long(true, buffer, ref MT3[i].LMGD, 167);
                //LMGDI[4]
                ConvertByteArray_To_Long(true, buffer, ref MT3[i].LMGDI, 171);
                //LMGQ[4]
                ConvertByteArray_To_Long(true, buffer, ref MT3[i].LMGQ, 175);
                //LMGQI[4]
                ConvertByteArray_To_Long(true, buffer, ref MT3[i].LMGQI, 179);
                //LMFLPHZ[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].LMFLPHZ, 183);
                //LMTROTOR[2]
                ConvertByteArray_To_Int(true, buffer, ref MT3[i].LMTROTOR, 185);

                //Fill [67] Fill=0.
                ConvertByteArray_To_String(true, buffer, ref MT3[i].Fill, 187, 67, true);
                //CrLf [2] CrLf=CR,LF
                ConvertByteArray_To_String(true, buffer, ref MT3[i].CrLf, 254, 2, true);
                i++;
            }
            fs.Close();
        }

        /// <summary>
        /// Reads 2 bytes at StartIdx in the machine's byte order. On a little-endian machine, bytes
        /// 0x10 0x27 give 10000. When safe is false, the ref target is left unchanged.
        /// </summary>
        private void ConvertByteArray_To_Int(bool safe, byte[] b, ref short Int, int StartIdx)
        {
            if (safe)
            {
                Int = BitConverter.ToInt16(b, StartIdx);
            }
        }

        /// <summary>
        /// Same as the 2-byte reader but for 4 bytes. On a little-endian machine, bytes 0xA0 0x86
        /// 0x01 0x00 give 100000.
        /// </summary>
        private void ConvertByteArray_To_Long(bool safe, byte[] b, ref int Long, int StartIdx)
        {
            if (safe)
            {
                Long = BitConverter.ToInt32(b, StartIdx);
            }
        }

        private void ConvertByteArray_To_String(bool safe, byte[] b, ref string str, int StartIdx, int Length, bool TrimAfterNull)
        {
            if (safe)
            {
                // Each byte maps to the char with the same code (0–255), so no text encoding is
                // applied.
                char[] charArray = new char[Length];
                for (int i = 0; i < Length; i++)
                {
                    charArray[i] = (char)b[StartIdx + i];
                }
                str = new string(charArray);
                if (TrimAfterNull)
                {
                    // Everything from the first NUL on is dropped. "M1" followed by zero bytes
                    // becomes "M1", and all-zero bytes give an empty string. Bytes without any
                    // NUL, such as CR LF, are kept whole.
                    int Idx = str.IndexOf('\0');
                    if (Idx != -1)
                    {
                        str = str.Remove(Idx, str.Length - Idx);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Summary description for DataAccessTierClass
    /// </summary>	
    public class DataAccessTierClass
    {
	    /// <summary>
	    /// These stay null until fnGetDataConnection runs. MotorDBType.BuildOLEDBTable reads them
	    /// directly.
	    /// </summary>
	    public OleDbConnection con;
	    public OleDbDataAdapter dAdapter;
	    public DataSet dSet;
	    /// <summary>
	    /// Built once when the object is created. It points the Jet 4.0 OLE DB provider at the path
	    /// returned by AppBase.app.GetExePath() followed by \MotorDatabase.mdb. That provider is
	    /// available only to 32-bit processes.
	    /// </summary>
	    public string conString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                                 + AppBase.app.GetExePath()
                                 + "\\MotorDatabase.mdb";

	    /// <summary>
	    /// Returns true once MotorTable has been read into dSet. Fill opens and closes the
	    /// connection itself, so con is left closed. On any exception, the message is shown and
	    /// false is returned, and con, dAdapter and dSet may already have been replaced by new
	    /// objects.
	    /// </summary>
	    public bool fnGetDataConnection()
	    {
		    try
		    {
			    con = new OleDbConnection(conString);
			    dAdapter = new OleDbDataAdapter("select * from MotorTable", con);
			    dSet = new DataSet();
			    dAdapter.Fill(dSet, "MotorTable");
		    }			
		    catch(Exception ex)
		    {
			    MessageBox.Show("Error : " + ex.Message);
			    return false;
		    }
		    return true;
	    }
    }
}
