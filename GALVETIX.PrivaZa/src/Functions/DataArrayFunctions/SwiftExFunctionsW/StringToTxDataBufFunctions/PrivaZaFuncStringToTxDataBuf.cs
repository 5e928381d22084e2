using System;
using System.IO;
using GALVETIX.PrivaZa.Config.Functions.DataArrayFunctions.SwiftExFunctionsW;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.PrivaZa.Functions.DataArrayFunctions.SwiftExFunctionsW.StringToTxDataBufFunctions
{
    /// <summary>
    /// Base class to store string data into the TxDataBuffer
    /// </summary>
    public abstract class PrivaZaFuncStringToTxDataBuf : PrivaZaFuncExWData
    {
        protected PrivaZaParam m_TxBufOffset;

        protected PrivaZaFuncStringToTxDataBuf(SwiftExFunID FunSubID, Int32 nParamCount)
            : base(FunSubID, nParamCount)
        {
        }

        /// <summary>
        /// Text align
        /// </summary>
        public enum TTextAlignment
        {
            Left,
            Right,
            Center,
            Full,
            AutoScrolling = 6
        }

        private TTextAlignment m_TextAlignment = TTextAlignment.Left;

        /// <summary>
        /// Text align attribute. Not fr all radio models!
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("TextAlignment")]
        public TTextAlignment TextAlignment 
        { 
            get { return m_TextAlignment; }
            set
            {
                m_TextAlignment = value;
                OnPropertyChanged("TextAlignment");
            }
        }

        /// <summary>
        /// Text font
        /// </summary>
        public enum TTextFont
        {
            Normal,
            Bold
        }
        private TTextFont m_Font = TTextFont.Normal;

        /// <summary>
        /// Text font attribute. Not for all radio models!
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Font")]
        public TTextFont Font
        {
            get { return m_Font; }
            set
            {
                m_Font = value;
                OnPropertyChanged("Font");
            }
        }

        /// <summary>
        /// Font foreground colors
        /// </summary>
        public enum TTextForeground
        {
            black = 30,
            red,
            green,
            yellow,
            blue,
            magenta,
            cyan,
            white,
            Default = 39
        }

        /// <summary>
        /// Font background colors
        /// </summary>
        public enum TTextBackground
        {
            black = 40,
            red,
            green,
            yellow,
            blue,
            magenta,
            cyan,
            white,
            Default = 49
        }

        /// <summary>
        /// Text parameters into the final string for radio
        /// </summary>
        /// <returns></returns>
        protected virtual Byte[] GetData()
        {
            MemoryStream bufferStream = new MemoryStream();
            String resultstring = "";
            
            const char escape = '\x1b';

            // Each non-default setting adds an escape sequence ahead of the text; the defaults
            // Normal and Left add nothing, so plain text goes out unchanged.
            if (m_Font != TTextFont.Normal)
            {
                // Bold (1) produces ESC "[01m"; the font number is written after a literal zero.
                resultstring = resultstring + String.Format("{0}[0{1}m", escape, (Int32)m_Font);
            }
            if (m_TextAlignment != TTextAlignment.Left)
            {
                // Alignment gives ESC "[0{n}F", so Right is "[01F" and AutoScrolling is "[06F".
                // The font sequence is always placed before the alignment sequence.
                resultstring = resultstring + String.Format("{0}[0{1}F", escape, (Int32)m_TextAlignment);
            }

            //Main text
            resultstring = resultstring + _data;

            // The prefixes and the text are packed as one string, so the byte length counts the
            // escape sequences too.
            SwiftFormatter.PackUnicodeString(bufferStream, resultstring);
            return bufferStream.ToArray();
        }

        protected String _data = String.Empty;

        /// <summary>
        /// Validate object
        /// </summary>
        /// <returns></returns>
        public override ValidationObjectInfo Validate()
        {
            var retval = base.Validate();
            retval.NestedValidation(new ValidationPropertyInfo("Data", _data.ValidateString()));
            return retval;
        }

        /// <summary>
        ///  Form byte stream for sending to the execution Engine
        /// </summary>
        /// <param name="stream"></param>
        public override void RenderParameters(Stream stream)
        {
            var outdata = GetData();

            // Params[0] must carry the byte count before base.RenderParameters writes the
            // parameters, because the engine reads that count ahead of the raw bytes written next.
            Params[0].ParamValue = (UInt32)outdata.Length;
    
            //String stream
            base.RenderParameters(stream);
            // The string bytes go after the parameter block; reversing these two writes would
            // break the layout the engine expects.
            stream.Write(outdata, 0, outdata.Length);
        }
    }
}
