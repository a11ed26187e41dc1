/*
 * Decodes one field at a time from a received data frame held as a byte array: a single bit, a
 * signed or unsigned 8-, 16- or 32-bit integer, or a 32-bit IEEE 754 float, each located by a
 * Start offset. The numeric getters follow the same steps. They reject a fractional Start and copy
 * the field's bytes into a small buffer read big-endian, optionally reversed. They turn that
 * buffer into a number and, when the expression contains x, substitute the number for x and
 * evaluate it with the shared VxMathCal instance. Each Get method reports failure by returning 0
 * or false and writing the message to ErrMSG, ConvertedRawData and the debugger output. Each
 * clears ErrMSG on success, so ErrMSG only describes the latest call.
 */
using System;
using System.Runtime.InteropServices;
using System.Globalization;

namespace VxCAN_Utility_V1._0
{
    /// <summary>
    /// ErrMSG and the evaluator are instance state used by every getter, so ErrMSG must be read
    /// right after the call it describes; only GetUnsignedByteValue takes a lock.
    /// </summary>
    class AnalyzeRxData
    {
        /// <summary>
        /// Win32 call that sends each error text to an attached debugger or debug-output viewer.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "OutputDebugString")]
        public static extern void OutputDebugString(string lpOutputString);
        /// <summary>
        /// Shared evaluator that every numeric getter uses to apply the per-field expression once x
        /// has been replaced by the decoded number.
        /// </summary>
        VxMathCal vxMath = new VxMathCal();
        /// <summary>
        /// Empty after a successful Get call; otherwise holds the message of the latest failure.
        /// </summary>
        public string ErrMSG = "";

        // Lock 對象，確保 GetUnsignedByteValue 執行的原子性
        private readonly object LockUnsignedByteValue = new object();

        public AnalyzeRxData()
        {

        }

        /// <summary>
        /// 傳入接收到的資料array，回傳原始資料字串，讓方便轉換原始資料位元長度。
        /// </summary>
        /// <param name="ByteArr">Received Data Array</param>
        /// <returns>String</returns>
        public string HexByteArr2BinaryString(byte[] ByteArr)
        {
            // Each byte becomes eight '0'/'1' characters, most significant bit first: {0x05, 0x80}
            // gives "0000010110000000". An empty array gives an empty string.
            string binString = "";
            foreach (byte hex in ByteArr)
            {
                // PadLeft restores the leading zeros that Convert.ToString drops, keeping every
                // byte exactly eight characters wide so the index arithmetic in GetBoolValue stays
                // aligned.
                binString += Convert.ToString(hex, 2).PadLeft(8, '0');
            }
            binString=binString.Trim();
            return binString;
        }

        /// <summary>
        /// 回傳特定時間開啟關閉的bit位置訊號
        /// </summary>
        /// <param name="ByteArr">Rx回來的Bytearr值</param>
        /// <param name="Start">需要轉換位置，整數部分為byte位置，小數點後一位為bit位置(0~7)</param>
        /// <param name="ConvertedRawData">原始資料不轉換，傳回原值給PLC</param>
        /// <returns>回傳數字或字串</returns>
        public bool GetBoolValue(byte[] ByteArr, float Start, out string ConvertedRawData)
        {
            int ByteLocation = 0;
            int BitLocation = 0;
            char RtnValue = 'x';
            // In this string, index n*8 holds the most significant bit of byte n and n*8+7 the
            // least significant.
            string BinaryString = HexByteArr2BinaryString(ByteArr);

            #region 將輸入的Start字串說切割，取byte位置及小數點後一位取得位元位置

            try
            {
                // Start is split on its printed form, so 2.3 prints as "2.3" and gives byte 2, bit
                // 3. This needs the current culture to print '.' as the separator; otherwise the
                // whole text stays in StartStringList[0], Convert.ToInt32 throws, and the catch
                // returns false.
                string[] StartStringList = Start.ToString().Split('.');
                ByteLocation = Convert.ToInt32(StartStringList[0]);

                string dec = (StartStringList.Length > 1) ? StartStringList[1] : "0"; // 如果小數點沒有值，預設為"0"
                // Only the first digit after the point becomes the bit number.
                BitLocation = dec[0] - '0';

                // The whole fractional text is range-checked, not just its first digit: 2.8 gives
                // 8 and 2.25 gives 25, and both are rejected with false.
                if (Convert.ToInt16(dec) > 7)
                {
                    ErrMSG = $"Error GetBoolValue: Wrong decimal part: {dec}, Valid decimal range: 0~7. Return false.";
                    OutputDebugString(ErrMSG);
                    ConvertedRawData = ErrMSG;
                    return false;
                }
            }
            catch (Exception ex)
            {
                ErrMSG = "Error GetBoolValue: " + ex.Message + ", return default value false.";
                OutputDebugString(ErrMSG);
                ConvertedRawData = ErrMSG;
                return false;
            }

            #endregion

            #region 取得byte以及bit位置轉換值

            try
            {
                // Bit 0 here means the most significant bit. For ByteArr {0x00, 0x40} and Start
                // 1.1, index = 1*8 + 1 = 9. That position holds '1' (0x40 is 01000000), so the
                // result is true.
                int index = ByteLocation * 8 + BitLocation;
                RtnValue = BinaryString[index];
            }
            catch (Exception ex)
            {
                // Reached when Start addresses a bit past the end of the frame, for example Start
                // 8.0 on an 8-byte array (index 64), or a negative byte position.
                ErrMSG = "Error GetBoolValue: " + ex.Message + ", return default value false.";
                OutputDebugString(ErrMSG);
                ConvertedRawData = ErrMSG;
                return false;
            }

            #endregion

            ErrMSG = "";
            // On success the raw output is the single character '0' or '1'.
            ConvertedRawData = RtnValue.ToString();
            return RtnValue == '1' ? true : false;
        }

        /// <summary>
        /// 回傳接收到的字元value( Byte-type，值介於 0 至 255 之間 )
        /// </summary>
        /// <param name="ByteArr">Rx回來的Bytearr值</param>
        /// <param name="Start">開始接收指定的Bytelocation值</param>
        /// <param name="MathExpression">數學運算式</param>
        /// <param name="ConvertedRawData">原始資料不轉換，傳回原值給PLC</param>
        /// <returns>回傳數字或字串</returns>
        public double GetUnsignedByteValue(byte[] ByteArr, float Start, string MathExpression, out string ConvertedRawData)
        {
            // The lock serializes only calls to this method on one instance; the other getters
            // still write ErrMSG without it.
            lock (LockUnsignedByteValue)
            {
                double value = 0;
                UInt16 tmpGetValue = 0;

                #region 將輸入的Start字串說切割，取byte位置及小數點後一位取得位元位置

                int intStart = (int)Math.Floor(Start);

                // Start must be whole: 3.0 passes, but 3.5 floors to 3, leaves a difference of 0.5
                // and returns 0.
                if (Start - intStart != 0)
                {
                    OutputDebugString("Error GetUnsignedByteValue: Start Index include decimal part.");
                    ErrMSG = string.Format("Error: GetUnsignedByteValue \"Start = {0}\" include decimal part, return default value 0.", Start.ToString());
                    ConvertedRawData = ErrMSG;
                    return 0;
                }

                #endregion

                #region 取得byte位置轉換值

                // Start is whole at this point, so Convert.ToInt32 gives the exact byte index.
                int StartIndex = Convert.ToInt32(Start);
                byte[] Tmp = new byte[1];

                try
                {
                    // Array.Copy throws when ByteArr is null or StartIndex is negative or not
                    // below ByteArr.Length. The catch turns both cases into a 0 result.
                    Array.Copy(ByteArr, StartIndex, Tmp, 0, 1);

                    //先取得16進制轉換值後，轉換為數值(max = "FF")
                    tmpGetValue = Convert.ToByte(BitConverter.ToString(Tmp).Replace("-", string.Empty), 16);

                    // The byte is round-tripped through its hex text, so 0xC8 becomes "C8" and
                    // parses back to 200.
                    double tmpX = tmpGetValue;

                    //進行轉換運算式
                    if (MathExpression.Contains("x"))
                    {
                        // Every 'x' character becomes the decimal value in invariant culture, so
                        // "x*0.5" with byte 200 becomes "200*0.5". No parentheses are added
                        // because an unsigned value is never negative.
                        MathExpression = MathExpression.Replace("x", tmpX.ToString(CultureInfo.InvariantCulture));
                        value = vxMath.EvaluateExpression(MathExpression);

                        // NaN and infinite results from the evaluator are not passed on. The call
                        // returns 0 with an error that shows the raw byte as hyphenated hex.
                        if (double.IsNaN(value))
                        {
                            ErrMSG = "Error: NaN(Not a Number), Raw Data(" + BitConverter.ToString(Tmp) + ", return default value 0.)";
                            OutputDebugString(ErrMSG);
                            ConvertedRawData = ErrMSG;
                            return 0;
                        }

                        if (double.IsInfinity(value))
                        {
                            ErrMSG = "Error: IsInfinity, Raw Data(" + BitConverter.ToString(Tmp) + ", return default value 0.)";
                            OutputDebugString(ErrMSG);
                            ConvertedRawData = ErrMSG;
                            return 0;
                        }

                    }
                    else
                    {
                        // Without an x, the expression is ignored and the raw number is returned
                        // as it is.
                        value = tmpX;
                    }
                }
                catch (Exception ex)
                {
                    // Catches an out-of-range Start, a null array, a null expression (which throws
                    // at Contains), and any exception thrown by the evaluator.
                    ErrMSG = "Error GetUnsignedByteValue: " + ex.Message + ", return default value 0.";
                    OutputDebugString(ErrMSG);
                    ConvertedRawData = ErrMSG;
                    return 0;
                }

                #endregion

                ErrMSG = "";
                // ConvertedRawData carries the decoded number before the expression is applied.
                // For example, it holds "200" while the return value is 100 for "x*0.5".
                ConvertedRawData = tmpGetValue.ToString();
                return value;
            }
        }

        /// <summary>
        /// 回傳接收到的字元value( SByte-type，值介於 -128 到 127 之間)
        /// </summary>
        /// <param name="ByteArr">Rx回來的Bytearr值</param>
        /// <param name="Start">開始接收指定的Bytelocation值</param>
        /// <param name="MathExpression">數學運算式</param>
        /// <param name="ConvertedRawData">原始資料不轉換，傳回原值給PLC</param>
        /// <returns>回傳數字或字串</returns>
        public double GetSignedByteValue(byte[] ByteArr, float Start, string MathExpression, out string ConvertedRawData)
        {
            // Same steps as GetUnsignedByteValue, without the lock, and the byte is read as two's
            // complement.
            double value = 0;
            int tmpGetValue = 0;

            #region 將輸入的Start字串說切割，取byte位置及小數點後一位取得位元位置

            int intStart = (int)Math.Floor(Start);

            if (Start - intStart != 0)
            {
                OutputDebugString("Error GetSignedByteValue: Start Index include decimal part.");
                ErrMSG = string.Format("Error: GetSignedByteValue \"Start = {0}\" include decimal part, return default value 0.\"", Start.ToString());
                ConvertedRawData = ErrMSG;
                return 0;
            }

            #endregion

            #region 取得byte位置轉換值

            int StartIndex = Convert.ToInt32(Start);
            byte[] Tmp = new byte[1];
            try
            {
                // The frame must hold at least StartIndex+1 bytes; otherwise the catch returns 0.
                Array.Copy(ByteArr, StartIndex, Tmp, 0, 1);

                //16進制2sComplement轉換為8-bit int型態
                tmpGetValue = Convert.ToSByte(BitConverter.ToString(Tmp).Replace("-", string.Empty), 16);

                // Convert.ToSByte with base 16 reads the hex text as two's complement, so "FF"
                // gives -1 and "80" gives -128.
                double tmpX = tmpGetValue;

                //負數加上括號，防止減法出現問題，例如: x-1，若x為-127，則「-127-1=-128」，若數學運算式沒括號，就會出現：-1271
                string tmpXString = "(" + tmpX.ToString(CultureInfo.InvariantCulture) + ")";

                //進行轉換運算式
                if (MathExpression.Contains("x"))
                {
                    // With byte 0xFF (x = -1), "x*2+10" becomes "(-1)*2+10", which evaluates to 8.
                    MathExpression = MathExpression.Replace("x", tmpXString);
                    value = vxMath.EvaluateExpression(MathExpression);

                    if (double.IsNaN(value))
                    {
                        ErrMSG = "Error: NaN(Not a Number), Raw Data(" + BitConverter.ToString(Tmp) + ", return default value 0.)";
                        OutputDebugString(ErrMSG);
                        ConvertedRawData = ErrMSG;
                        return 0;
                    }

                    if (double.IsInfinity(value))
                    {
                        ErrMSG = "Error: IsInfinity, Raw Data(" + BitConverter.ToString(Tmp) + ", return default value 0.)";
                        OutputDebugString(ErrMSG);
                        ConvertedRawData = ErrMSG;
                        return 0;
                    }

                }
                else
                {
                    value = tmpX;
                }
            }
            catch (Exception ex)
            {
                ErrMSG = "Error GetSignedByteValue: " + ex.Message + ", return default value 0.";
                OutputDebugString(ErrMSG);
                ConvertedRawData = ErrMSG;
                return 0;
            }

            #endregion

            ErrMSG = "";
            // The raw output is the signed value, for example "-1" for byte 0xFF.
            ConvertedRawData = tmpGetValue.ToString();
            return value;
        }

        /// <summary>
        /// 回傳接收到的字元value( UInt16 16bits value 0~65535 )
        /// </summary>
        /// <param name="ByteArr">Rx回來的Bytearr值</param>
        /// <param name="Start">需要轉換的起始byte位置，取2 bytes</param>
        /// <param name="Endian">位元組順序，1 = 反轉位元組順序</param>
        /// <param name="MathExpression">數學運算式</param>
        /// <param name="ConvertedRawData">原始資料不轉換，傳回原值給PLC</param>
        /// <returns>回傳數字或字串</returns>
        public double GetUInt16Value(byte[] ByteArr, float Start, byte Endian, string MathExpression, out string ConvertedRawData)
        {
            // Reads two bytes at Start. The buffer is always parsed as big-endian hex, so Endian 1
            // swaps the bytes to read a little-endian field.
            double value = 0;
            UInt16 tmpGetValue = 0;

            #region 將輸入的Start字串說切割，取byte位置及小數點後一位取得位元位置

            int intStart = (int)Math.Floor(Start);

            if (Start - intStart != 0)
            {
                OutputDebugString("Error GetUInt16Value: Start Index include decimal part.");
                ErrMSG = string.Format("Error: GetUInt16Value \"Start = {0}\" include decimal part, return default value 0.", Start.ToString());
                ConvertedRawData = ErrMSG;
                return 0;
            }

            #endregion

            #region 取得byte位置轉換值

            int StartIndex = Convert.ToInt32(Start);
            byte[] Tmp = new byte[2];

            // Both bytes must exist, so Start may be at most ByteArr.Length - 2; otherwise
            // Array.Copy throws and 0 is returned.
            try
            {
                // For bytes {0x34, 0x12} at Start, Endian 1 gives the text "1234" = 4660. Any
                // other Endian value keeps the order and gives "3412" = 13330.
                if (Endian == 1)
                {
                    Array.Copy(ByteArr, (StartIndex + 1), Tmp, 0, 1);
                    Array.Copy(ByteArr, StartIndex, Tmp, 1, 1);
                }
                else
                {
                    Array.Copy(ByteArr, StartIndex, Tmp, 0, 2);
                }

                //先取得16進制轉換值後，轉換為ushort(max = "FFFF")
                tmpGetValue = Convert.ToUInt16(BitConverter.ToString(Tmp).Replace("-", string.Empty), 16);

                // Convert.ToUInt16 with base 16 maps "FFFF" to 65535, the largest value this field
                // can take.
                double tmpX = tmpGetValue;

                //進行轉換運算式
                if (MathExpression.Contains("x"))
                {
                    // No parentheses are needed, since an unsigned value cannot start with a minus
                    // sign.
                    MathExpression = MathExpression.Replace("x", tmpX.ToString(CultureInfo.InvariantCulture));
                    value = vxMath.EvaluateExpression(MathExpression);

                    if (double.IsNaN(value))
                    {
                        ErrMSG = "Error: NaN(Not a Number), Raw Data(" + BitConverter.ToString(Tmp) + ", return default value 0.)";
                        OutputDebugString(ErrMSG);
                        ConvertedRawData = ErrMSG;
                        return 0;
                    }
                    
                    if (double.IsInfinity(value))
                    {
                        ErrMSG = "Error: IsInfinity, Raw Data(" + BitConverter.ToString(Tmp) + ", return default value 0.)";
                        OutputDebugString(ErrMSG);
                        ConvertedRawData = ErrMSG;
                        return 0;
                    }

                }
                else
                {
                    value = tmpX;
                }
            }
            catch (Exception ex)
            {
                ErrMSG = "Error GetUInt16Value: " + ex.Message + ", return default value 0.";
                OutputDebugString(ErrMSG);
                ConvertedRawData = ErrMSG;
                return 0;
            }

            #endregion

            ErrMSG = "";
            // The raw output is the 16-bit value before any expression, in decimal.
            ConvertedRawData = tmpGetValue.ToString();
            return value;
        }

        /// <summary>
        /// 回傳接收到的字元value( UInt32 32 bits value 0 to 4294967295 )
        /// </summary>
        /// <param name="ByteArr">Rx回來的Bytearr值</param>
        /// <param name="Start">需要轉換的起始byte位置，取4 bytes</param>
        /// <param name="Endian">位元組順序，1 = 反轉位元組順序</param>
        /// <param name="MathExpression">數學運算式</param>
        /// <param name="ConvertedRawData">原始資料不轉換，傳回原值給PLC</param>
        /// <returns>回傳數字或字串</returns>
        public double GetUInt32Value(byte[] ByteArr, float Start, byte Endian, string MathExpression, out string ConvertedRawData)
        {
            // Four-byte form of GetUInt16Value, with the same big-endian buffer rule; Start may be
            // at most ByteArr.Length - 4.
            double value = 0;
            UInt32 tmpGetValue = 0;

            #region 將輸入的Start字串說切割，取byte位置及小數點後一位取得位元位置
            int intStart = (int)Math.Floor(Start);

            if (Start - intStart != 0)
            {
                OutputDebugString("Error GetUInt32Value: Start Index include decimal part.");
                ErrMSG = string.Format("Error: GetUInt32Value: \"Start = {0}\" include decimal part, return default value 0.\"", Start.ToString());
                ConvertedRawData = ErrMSG;
                return 0;
            }
            #endregion

            #region 取得byte位置轉換值

            int StartIndex = Convert.ToInt32(Start);
            byte[] Tmp = new byte[4];

            try
            {
                // Endian 1 reverses all four bytes, so {0x78, 0x56, 0x34, 0x12} gives "12345678" =
                // 305419896. Otherwise the text is "78563412".
                if (Endian == 1)
                {
                    Array.Copy(ByteArr, (StartIndex + 3), Tmp, 0, 1);
                    Array.Copy(ByteArr, (StartIndex + 2), Tmp, 1, 1);
                    Array.Copy(ByteArr, StartIndex + 1, Tmp, 2, 1);
                    Array.Copy(ByteArr, StartIndex, Tmp, 3, 1);
                }
                else
                {
                    Array.Copy(ByteArr, StartIndex, Tmp, 0, 4);
                }

                //先取得16進制轉換值後，轉換為uint(max = "FFFFFFFF")
                tmpGetValue = Convert.ToUInt32(BitConverter.ToString(Tmp).Replace("-", string.Empty), 16);
                // Values above the int range, such as 0xFFFFFFFF = 4294967295, still fit exactly
                // in the double.
                double tmpX = tmpGetValue;

                //進行轉換運算式
                if (MathExpression.Contains("x"))
                {
                    MathExpression = MathExpression.Replace("x", tmpX.ToString(CultureInfo.InvariantCulture));
                    value = vxMath.EvaluateExpression(MathExpression);

                    if (double.IsNaN(value))
                    {
                        ErrMSG = "Error: NaN(Not a Number), Raw Data(" + BitConverter.ToString(Tmp) + ", return default value 0.)";
                        OutputDebugString(ErrMSG);
                        ConvertedRawData = ErrMSG;
                        return 0;
                    }
                    
                    if (double.IsInfinity(value))
                    {
                        ErrMSG = "Error: IsInfinity, Raw Data(" + BitConverter.ToString(Tmp) + ", return default value 0.)";
                        OutputDebugString(ErrMSG);
                        ConvertedRawData = ErrMSG;
                        return 0;
                    }

                }
                else
                {
                    value = tmpX;
                }
            }

            catch (Exception ex)
            {
                ErrMSG = "Error GetUInt32Value: " + ex.Message + ", return default value 0.";
                OutputDebugString(ErrMSG);
                ConvertedRawData = ErrMSG;
                return 0;
            }

            #endregion

            ErrMSG = "";
            ConvertedRawData = tmpGetValue.ToString();
            return value;
        }

        /// <summary>
        /// 回傳接收到的字元value( Int16 16 bits value -32768 to 32767 )
        /// </summary>
        /// <param name="ByteArr">Rx回來的Bytearr值</param>
        /// <param name="Start">需要轉換的起始byte位置，取2 bytes</param>
        /// <param name="Endian">位元組順序，1 = 反轉位元組順序</param>
        /// <param name="MathExpression">數學運算式</param>
        /// <param name="ConvertedRawData">原始資料不轉換，傳回原值給PLC</param>
        /// <returns>回傳數字或字串</returns>
        public double GetInt16Value(byte[] ByteArr, float Start, byte Endian, string MathExpression, out string ConvertedRawData)
        {
            // Two-byte signed form: the byte order is chosen as in GetUInt16Value, and the value
            // is read as two's complement.
            double value = 0;
            int tmpGetValue = 0;

            #region 將輸入的Start字串說切割，取byte位置及小數點後一位取得位元位置
            int intStart = (int)Math.Floor(Start);

            if (Start - intStart != 0)
            {
                OutputDebugString("Error GetInt16Value: Start Index include decimal part.");
                ErrMSG = string.Format("Error: GetInt16Value \"Start = {0}\" include decimal part, return default value 0.", Start.ToString());
                ConvertedRawData = ErrMSG;
                return 0;
            }
            #endregion

            #region 取得byte位置轉換值
            int StartIndex = Convert.ToInt32(Start);
            byte[] Tmp = new byte[2];

            try
            {
                if (Endian == 1)
                {
                    // With Endian 1, ByteArr[Start+1] becomes the high byte.
                    Array.Copy(ByteArr, (StartIndex + 1), Tmp, 0, 1);
                    Array.Copy(ByteArr, StartIndex, Tmp, 1, 1);
                }
                else
                {
                    Array.Copy(ByteArr, StartIndex, Tmp, 0, 2);
                }

                //16進制2sComplement轉換為16-bit int型態
                tmpGetValue = Convert.ToInt16(BitConverter.ToString(Tmp).Replace("-", string.Empty), 16);

                // Convert.ToInt16 with base 16 is two's complement, so "FFFE" gives -2 and "8000"
                // gives -32768. The short then widens into the int tmpGetValue.
                double tmpX = tmpGetValue;

                //負數加上括號，防止減法出現問題，例如: x-1，若x為-127，則「-127-1=-128」，若數學運算式沒括號，就會出現：-1271
                string tmpXString = "(" + tmpX.ToString(CultureInfo.InvariantCulture) + ")";

                //進行轉換運算式
                if (MathExpression.Contains("x"))
                {
                    // A negative value goes in parenthesized, so x = -2 with "x-1" becomes
                    // "(-2)-1", which evaluates to -3.
                    MathExpression = MathExpression.Replace("x", tmpXString);
                    value = vxMath.EvaluateExpression(MathExpression);


                    if (double.IsNaN(value))
                    {
                        ErrMSG = "Error: NaN(Not a Number), Raw Data(" + BitConverter.ToString(Tmp) + ", return default value 0.)";
                        OutputDebugString(ErrMSG);
                        ConvertedRawData = ErrMSG;
                        return 0;
                    }
                    
                    if (double.IsInfinity(value))
                    {
                        ErrMSG = "Error: IsInfinity, Raw Data(" + BitConverter.ToString(Tmp) + ", return default value 0.)";
                        OutputDebugString(ErrMSG);
                        ConvertedRawData = ErrMSG;
                        return 0;
                    }
                }
                else
                {
                    value = tmpX;
                }
            }
            catch (Exception ex)
            {
                ErrMSG = "Error GetInt16Value: " + ex.Message + ", return default value 0.";
                OutputDebugString(ErrMSG);
                ConvertedRawData = ErrMSG;
                return 0;
            }

            #endregion

            ErrMSG = "";
            ConvertedRawData = tmpGetValue.ToString();
            return value;
        }

        /// <summary>
        /// 回傳接收到的字元value( Int32 32 bits value -2,147,483,648 to 2,147,483,647 )
        /// </summary>
        /// <param name="ByteArr">Rx回來的Bytearr值</param>
        /// <param name="Start">需要轉換的起始byte位置，取4 bytes</param>
        /// <param name="Endian">位元組順序，1 = 反轉位元組順序</param>
        /// <param name="MathExpression">數學運算式</param>
        /// <param name="ConvertedRawData">原始資料不轉換，傳回原值給PLC</param>
        /// <returns>回傳數字或字串</returns>
        public double GetInt32Value(byte[] ByteArr, float Start, byte Endian, string MathExpression, out string ConvertedRawData)
        {
            // Four-byte signed form: the byte order is chosen as in GetUInt32Value, and the value
            // is read as two's complement.
            double value = 0;
            int tmpGetValue = 0;

            #region 將輸入的Start字串說切割，取byte位置及小數點後一位取得位元位置
            int intStart = (int)Math.Floor(Start);

            if (Start - intStart != 0)
            {
                OutputDebugString("Error GetInt32Value: Start Index include decimal part.");
                ErrMSG = string.Format("Error: GetInt32Value \"Start = {0}\" include decimal part, return default value 0.", Start.ToString());
                ConvertedRawData = ErrMSG;
                return 0;
            }
            #endregion

            #region 取得byte位置轉換值
            int StartIndex = Convert.ToInt32(Start);
            byte[] Tmp = new byte[4];

            try
            {
                if (Endian == 1)
                {
                    Array.Copy(ByteArr, (StartIndex + 3), Tmp, 0, 1);
                    Array.Copy(ByteArr, (StartIndex + 2), Tmp, 1, 1);
                    Array.Copy(ByteArr, StartIndex + 1, Tmp, 2, 1);
                    Array.Copy(ByteArr, StartIndex, Tmp, 3, 1);
                }
                else
                {
                    Array.Copy(ByteArr, StartIndex, Tmp, 0, 4);
                }

                //16進制2sComplement轉換為32-bit int型態
                tmpGetValue = Convert.ToInt32(BitConverter.ToString(Tmp).Replace("-", string.Empty), 16);
                // Convert.ToInt32 with base 16 is two's complement, so "FFFFFFFF" gives -1 and
                // "80000000" gives int.MinValue.
                double tmpX = tmpGetValue;

                //負數加上括號，防止減法出現問題，例如: x-1，若x為-127，則「-127-1=-128」，若數學運算式沒括號，就會出現：-1271
                string tmpXString = "(" + tmpX.ToString(CultureInfo.InvariantCulture) + ")";

                //進行轉換運算式
                if (MathExpression.Contains("x"))
                {
                    // Each x becomes the parenthesized value, so a negative number keeps its sign
                    // inside any surrounding arithmetic.
                    MathExpression = MathExpression.Replace("x", tmpXString);
                    value = vxMath.EvaluateExpression(MathExpression);

                    if (double.IsNaN(value))
                    {
                        ErrMSG = "Error: NaN(Not a Number), Raw Data(" + BitConverter.ToString(Tmp) + ", return default value 0.)";
                        OutputDebugString(ErrMSG);
                        ConvertedRawData = ErrMSG;
                        return 0;
                    }
                    
                    if (double.IsInfinity(value))
                    {
                        ErrMSG = "Error: IsInfinity, Raw Data(" + BitConverter.ToString(Tmp) + ", return default value 0.)";
                        OutputDebugString(ErrMSG);
                        ConvertedRawData = ErrMSG;
                        return 0;
                    }
                }
                else
                {
                    value = tmpX;
                }
            }
            catch (Exception ex)
            {
                ErrMSG = "Error GetInt32Value: " + ex.Message + ", return default value 0.";
                OutputDebugString(ErrMSG);
                ConvertedRawData = ErrMSG;
                return 0;
            }

            #endregion

            ErrMSG = "";
            ConvertedRawData = tmpGetValue.ToString();
            return value;
        }

        /// <summary>
        /// 回傳接收到的字元value( float 32 bits IEEE 754 single precision )
        /// </summary>
        /// <param name="ByteArr">Rx回來的Bytearr值</param>
        /// <param name="Start">需要轉換的起始byte位置，取4 bytes</param>
        /// <param name="Endian">位元組順序，1 = 反轉位元組順序</param>
        /// <param name="MathExpression">數學運算式</param>
        /// <param name="ConvertedRawData">原始資料不轉換，傳回原值給PLC</param>
        /// <returns>回傳數字或字串</returns>
        public double GetFloatValue(byte[] ByteArr, float Start, byte Endian, string MathExpression, out string ConvertedRawData)
        {
            // Decodes the four bytes as IEEE 754 single precision by hand, from the sign, exponent
            // and mantissa fields. The shifts treat Tmp[0] as the most significant byte whatever
            // the host's byte order.
            double value = 0;
            float tmpGetValue = 0;

            #region 將輸入的Start字串說切割，取byte位置及小數點後一位取得位元位置
            int intStart = (int)Math.Floor(Start);

            if (Start - intStart != 0)
            {
                OutputDebugString("Error GetFloatValue: Start Index include decimal part.");
                ErrMSG = string.Format("Error: GetFloatValue \"Start = {0}\" include decimal part, return default value 0.", Start.ToString());
                ConvertedRawData = ErrMSG;
                return 0;
            }
            #endregion

            #region 取得byte位置轉換值
            int StartIndex = Convert.ToInt32(Start);
            byte[] Tmp = new byte[4];

            try
            {
                // Endian 1 reverses all four bytes, as in the 32-bit integer getters.
                if (Endian == 1)
                {
                    Array.Copy(ByteArr, (StartIndex + 3), Tmp, 0, 1);
                    Array.Copy(ByteArr, (StartIndex + 2), Tmp, 1, 1);
                    Array.Copy(ByteArr, StartIndex + 1, Tmp, 2, 1);
                    Array.Copy(ByteArr, StartIndex, Tmp, 3, 1);
                }
                else
                {
                    Array.Copy(ByteArr, StartIndex, Tmp, 0, 4);
                }

                // Tmp[0] becomes the top byte, so {0x40, 0x49, 0x0F, 0xDB} combine to 0x40490FDB.
                // A top byte of 0x80 or more makes combinedInt negative. The arithmetic shift then
                // fills with ones, which is why the sign test masks with & 1.
                int combinedInt = (Tmp[0] << 24) | (Tmp[1] << 16) | (Tmp[2] << 8) | Tmp[3];
                // Extract the sign bit   
                int signBit = ((combinedInt >> 31) & 1) == 1 ? -1 : 1;
                // Extract the remaining 31 bits
                int exponent = ((combinedInt >> 23) & 0xFF) - 127;
                // For 0x40490FDB the sign bit is 0, the exponent field is 0x80 = 128 so the
                // exponent is 1, and the mantissa is 0x490FDB. The fraction is then about
                // 1.5707963, and the value about 3.1415927.
                uint mantissa = (uint)(combinedInt & 0x7FFFFF);

                float fraction;

                // An exponent field of 0 covers zero and subnormals. With mantissa 0 the fraction
                // is 0, so four zero bytes decode to 0.
                if (exponent == -127)
                {

                    // Denormalized number: no leading 1, and the scale is 2^-126, as for the
                    // smallest normal exponent.

                    fraction = (float)mantissa / (1 << 23);
                    exponent = -126;

                }

                else
                {
                    // Normalized number

                    fraction = 1.0f + (float)mantissa / (1 << 23);
                }

                // Calculate the final value

                tmpGetValue = signBit * fraction * (float)Math.Pow(2, exponent);

                if (float.IsNaN(tmpGetValue))
                {
                    ErrMSG = "Error: NaN(Not a Number), Raw Data(" + BitConverter.ToString(Tmp) + ", return default value 0.)";
                    OutputDebugString(ErrMSG);
                    ConvertedRawData = ErrMSG;
                    return 0;
                }
                
                // An exponent field of 255 makes the scale (float)2^128, which is infinity, so
                // every such bit pattern ends here with 0 returned.
                if (float.IsInfinity(tmpGetValue))
                {
                    ErrMSG = "Error: IsInfinity, Raw Data(" + BitConverter.ToString(Tmp) + ", return default value 0.)";
                    OutputDebugString(ErrMSG);
                    ConvertedRawData = ErrMSG;
                    return 0;
                }

                // The NaN and infinity checks run before substitution, so the expression only ever
                // sees a finite number.
                double tmpX = tmpGetValue;
                //負數加上括號，防止減法出現問題，例如: x-1，若x為-127，則「-127-1=-128」，若數學運算式沒括號，就會出現：-1271
                string tmpXString = "(" + tmpX.ToString(CultureInfo.InvariantCulture) + ")";

                //進行轉換運算式
                if (MathExpression.Contains("x"))
                {
                    MathExpression = MathExpression.Replace("x", tmpXString);
                    value = vxMath.EvaluateExpression(MathExpression);

                    // Both checks share one branch here, and the message names whichever one
                    // applied.
                    if (double.IsNaN(value) || double.IsInfinity(value))
                    {
                        ErrMSG = "Error: " + (double.IsNaN(value) ? "NaN(Not a Number)" : "IsInfinity") + ", Raw Data(" + BitConverter.ToString(Tmp) + ", return default value 0.)";
                        OutputDebugString(ErrMSG);
                        ConvertedRawData = ErrMSG;
                        return 0;
                    }
                }
                else
                {
                    value = tmpX;
                }
            }
            catch (Exception ex)
            {
                // tmpGetValue may still be 0 here if the exception came before decoding, for
                // example from Array.Copy on a frame that is too short.
                ErrMSG = string.Format("Error GetFloatValue: {0}, SingleNumber({1}), Raw Data({2}, return default value 0.)", ex.Message, tmpGetValue, BitConverter.ToString(Tmp));
                OutputDebugString(ErrMSG);
                ConvertedRawData = ErrMSG;
                return 0;
            }

            #endregion

            ErrMSG = "";
            // The raw output uses float.ToString with the current culture, so the decimal
            // separator follows the machine's settings.
            ConvertedRawData = tmpGetValue.ToString();
            return value;
        }
    }
}
