/*
 * Sets up a program action that writes the transmit buffer to a file. Slot 0 holds the file number
 * as a replaceable parameter object. Slot 1 holds a bitmask of format options. That mask is built
 * from an observable list of flags when the parameters are rendered to a stream. Any change to the
 * list raises a change notice and validates the list.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.PrivaZa.Properties;

namespace GALVETIX.PrivaZa.Functions.SendDataFunctions
{
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
    [ElItemLocalization(ElCulture.En,
        "Write data buffer to File \\UF\\%08X.dat",
         "Write Data to File")]
    [ElItemLocalization(ElCulture.Ru,
        "Записать данные буфера в Файл \\UF\\%08X.dat",
        "Записать данные в Файл")]
    [XmlType("TxData_Write_To_File")]
    public class PrivaZaFuncWriteTxBufToFile : PrivaZaFincEx
    {
        public PrivaZaFuncWriteTxBufToFile()
            : base(SwiftExFunID.WriteTxBufToFile, 2)
        {
            FormatFlags =
                new ObservableCollection<TFormat>();

            // The handler is attached to the one list instance created here. The property is
            // get-only, so every later addition or removal goes through this handler.
            FormatFlags.CollectionChanged += (c, e) =>
            {
                OnPropertyChanged("FormatFlags");
                OnValidated(FormatFlags.ValidateEnumCollection("FormatFlags"));
            };
            
            // The mask starts at 0 and stays 0 until RenderParameters runs.
            Params[1].ParamValue = 0;
            ResetProperty("FileNumber", 0, this);
        }


        /// <summary>
        /// Each flag is a single bit, so flags combine with OR into one mask.
        /// </summary>
        [Flags]
        public enum TFormat
        {
            DataToTxt = 1,
            NewLine = 2,
            TickNumberTxt = 4,
            TickNumberBin = 8,
            CurTimeTxt = 16,
            CurtTimeBin = 32,
            DataLenTxt = 64,
            DataLenBin = 128
        }



        public PrivaZaParam FileNumber
        {
            get { return Params[0]; }
            set
            {
                Params[0] = value;
                ResetProperty("FileNumber", 0, this);
                OnPropertyChanged("FileNumber");
            }
        }

        [XmlElement]
        public ObservableCollection<TFormat> FormatFlags { get; }

        public override void RenderParameters(Stream stream)
        {
            // The flags are ORed together. For example, DataToTxt (1) and NewLine (2) give 3. A
            // repeated flag adds nothing, and an empty list gives 0.
            uint b = 0;
            foreach (var f in FormatFlags)
            {
                
                    b |= (uint)f;
            }

            // The mask must be stored before the base call, so the base writes the current flags
            // to the stream.
            Params[1].ParamValue = b;
            base.RenderParameters(stream);
        }
    }
}
