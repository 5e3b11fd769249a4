/*
 * Turns command strings into byte frames for the TCP transports and maps instrument text between
 * wire byte values and .NET characters. The SendAndWaitOnAnswer overloads pad the command with
 * '.', encode it, put the caller's bytes into the padding, and hand the frame to the TCP object
 * that matches _InterfaceType. AsciiToUnicode and UnicodeToAscii apply the two directions of a
 * fixed character table.
 */
using System;

public partial class CHTComLib
{
    /// <summary>
    /// Returns the TCP object's result or 0 for non-TCP interfaces. DetectInstrument uses a
    /// positive result as the answer length for GetReceiveBuffer. Example: ("V", 1, 0, 5000) needs
    /// no padding, so Add is not used and one byte is sent.
    /// </summary>
    private long SendAndWaitOnAnswer(string s, Int32 Number, byte Add, Int32 TimeOut)
    {
        byte[] RxBuffer = new byte[Number];
        bool kz = false;

        // Example: ("", 1, 0x0D) pads the empty string to ".", and byte 0 then becomes 0x0D.
        if(Number > s.Length)
        {
            s += ".";
            kz = true;
        }

        long RetVal;
        System.Text.Encoding ec = System.Text.Encoding.GetEncoding(0);
        RxBuffer = ec.GetBytes(s);
        if (kz == true) RxBuffer[Number - 1] = Add;
        // Both TCP objects get device index 0 and the frame by ref.
        if(_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            RetVal = cTcp.SendAndWaitOnAnswer(0, ref RxBuffer, Number, TimeOut);
        }
        else if(_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            RetVal = cTcpInt.SendAndWaitOnAnswer(0, ref RxBuffer, Number, TimeOut);
        }
        else
        {
            RetVal = 0;
        }
        return RetVal;

    }
    /// <summary>
    /// Pads with '.' up to Number characters, then the last two positions take Add1 and Add2.
    /// Example: ("AB", 4, 0x0D, 0x0A) is sent as 'A','B',0x0D,0x0A. A string that is already Number
    /// characters long gets neither byte.
    /// </summary>
    private long SendAndWaitOnAnswer(string s, Int32 Number, byte Add1, byte Add2, Int32 TimeOut)
    {
        byte[] RxBuffer = new byte[Number];
        bool kz = false;

        while (Number > s.Length)
        {
            s+= ".";
            kz = true;
        }

         

        long RetVal;
        System.Text.Encoding ec = System.Text.Encoding.GetEncoding(0);
        RxBuffer = ec.GetBytes(s);
        if (kz == true)
        {
            RxBuffer[Number - 2] = Add1;
            RxBuffer[Number - 1] = Add2;
        }
        if (_InterfaceType == HTCL_TYP_INTERFACE.TCP)
        {
            RetVal = cTcp.SendAndWaitOnAnswer(0, ref RxBuffer, Number, TimeOut);
        }
        else if (_InterfaceType == HTCL_TYP_INTERFACE.TCPint)
        {
            RetVal = cTcpInt.SendAndWaitOnAnswer(0, ref RxBuffer, Number, TimeOut);
        }
        else
        {
            RetVal = 0;
        }
        return RetVal;
    }

    /// <summary>
    /// Puts the table character for each of the first Len bytes into Name at the same index. Bytes
    /// not in the table leave Name unchanged. Some characters have two source bytes; for example,
    /// 230 and 181 both give "µ". Example: "Temp?C" with cName[4] == 176 becomes "Temp°C".
    /// </summary>
    private void AsciiToUnicode(ref string Name, ref byte[] cName, Int32 Len)
    {
        string strAdd;
        for (int i = 0; i < Len; i++)
        {
            strAdd = "";
            if(cName[i] == 208) strAdd = "ρ";
            else if(cName[i] == 209 || cName[i] == 238) strAdd = "ε";
            else if(cName[i] == 217) strAdd = "η";
            else if(cName[i] == 224) strAdd = "α";
            else if(cName[i] == 225) strAdd = "β";
            else if(cName[i] == 218) strAdd = "ν";
            else if(cName[i] == 207) strAdd = "ε";
            else if(cName[i] == 206 || cName[i] == 232) strAdd = "φ";
            else if(cName[i] == 205 || cName[i] == 229) strAdd = "σ";
            else if(cName[i] == 227) strAdd = "π";
            else if(cName[i] == 234) strAdd = "Ω";
            else if(cName[i] == 230 || cName[i] == 181) strAdd = "µ";
            else if(cName[i] == 176) strAdd = "°";
            else if(cName[i] == 253) strAdd = "²";
            else if(cName[i] == 179) strAdd = "³";
            else if(cName[i] == 196 || cName[i] == 142) strAdd = "Ä";
            else if(cName[i] == 228 || cName[i] == 132) strAdd = "ä";
            else if(cName[i] == 214 || cName[i] == 153) strAdd = "Ö";
            else if(cName[i] == 246 || cName[i] == 148 ) strAdd = "ö";
            else if(cName[i] == 220 || cName[i] == 154) strAdd = "Ü";
            else if(cName[i] == 252 || cName[i] == 129) strAdd = "ü";
            else if(cName[i] == 223) strAdd = "ß";
            else strAdd = "";

            // The placement depends on Name's length. If i is inside Name, the character at i is
            // replaced. If Name has exactly i characters, the new character is appended at i. If
            // Name is shorter than i, it is appended at the end, so it lands before position i.
            if(strAdd.Length > 0)
                if(Name.Length > i)
                    Name = Name.Substring(0, i) + strAdd + Name.Substring(i + 1);
                else if(Name.Length < i)
                    Name = Name + strAdd;
                else
                    Name = Name.Substring(0, i) + strAdd;
        }
    }
    /// <summary>
    /// Converts the first Len characters in place. Characters not in the table stay unchanged, and
    /// entries that map a character to itself only end the comparison chain. Example: 'ε' (0x3B5)
    /// becomes 0xEE, which AsciiToUnicode maps back to "ε".
    /// </summary>
    private void UnicodeToAscii(ref char[] cVar, Int32 Len)
    {
        for (int i = 0; i < Len; i++)
        {
            if(cVar[i] == 0x3BD) cVar[i] = (char)0xDA;
            else if(cVar[i] == 0x3B1) cVar[i] = (char)0xE0;
            else if(cVar[i] == 0x3B2) cVar[i] = (char)0xE1;
            else if(cVar[i] == 0x3B7) cVar[i] = (char)0xD9;
            else if(cVar[i] == 0x3B5) cVar[i] = (char)0xEE;
            else if(cVar[i] == 0x3C1) cVar[i] = (char)0xD0;
            else if(cVar[i] == 0x3C6) cVar[i] = (char)0xE8;
            else if(cVar[i] == 0x3C3) cVar[i] = (char)0xE5;
            else if(cVar[i] == 0x3C0) cVar[i] = (char)0xE3;
            else if(cVar[i] == 0x3A9) cVar[i] = (char)0xEA;
            else if(cVar[i] == 0xB5) cVar[i] = (char)0xE6;
            else if(cVar[i] == 0xB0) cVar[i] = (char)0xB0;
            else if(cVar[i] == 0xB2) cVar[i] = (char)0xFD;
            else if(cVar[i] == 0xB3) cVar[i] = (char)0xB3;
            else if(cVar[i] == 0xC4) cVar[i] = (char)0xC4; // normal Ä
            else if(cVar[i] == 0xE4) cVar[i] = (char)0xE4; // normal ä
            else if(cVar[i] == 0xD6) cVar[i] = (char)0xD6; // normal Ö
            else if(cVar[i] == 0xF6) cVar[i] = (char)0xF6; // normal ö
            else if(cVar[i] == 0xDC) cVar[i] = (char)0xDC; // normal Ü
            else if(cVar[i] == 0xFC) cVar[i] = (char)0xFC; // normal ü
            else if(cVar[i] == 0xDF) cVar[i] = (char)0xDF; // normal ß
        }
    }
}
