/*
 * Sets up a command with code number 63, whose Code is the one-character ASCII string of that
 * byte, with four function flags on and a formatted description.
 */
using System.Text;

public sealed class CodeOption : CommandBase
{
    public CodeOption()
    {
        this.Name = StringTable.Get(-531578788);
        this.CodeNumber = 63;

        byte[] code = new byte[1];
        code[0] = (byte)CodeNumber;

        this.Code = Encoding.ASCII.GetString(code);
        this.GPSFunction = true;
        this.RecordFunction = true;
        this.UpendFunction = true;
        this.WorkAloneFunction = true;
        this.Description = string.Format(StringTable.Get(-531578796)
            , this.Name, Strings.GetText(4618));
    }
}
