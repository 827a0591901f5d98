/*
 * Turns text into its UTF-8 bytes written as decimal numbers, each followed by "=", and parses
 * that form back into text.
 */
using UnityEngine;

public class MojiCode : MonoBehaviour
{
    public string mojiToByteMoji(string moji)
    {
        byte[] buf = System.Text.Encoding.UTF8.GetBytes(moji);

        string byteMoji = string.Empty;

        for (int i = 0; i < buf.Length; i++)
        {
            byteMoji += buf[i] + "=";
        }

        return byteMoji;
    }

    public string byteMojiToMoji(string byteMoji)
    {
        string[] buf = byteMoji.Split('=');

        // Every byte ends with "=", so Split leaves an empty last piece to skip; for example "65="
        // gives ["65",""] and one byte.
        byte[] b = new byte[buf.Length - 1];

        for (int i = 0; i < buf.Length - 1; i++)
        {
            b[i] = System.Convert.ToByte(buf[i]);
        }


        string moji = System.Text.Encoding.UTF8.GetString(b);

        return moji;

    }

    private void Start()
    {
        
    }

    private void Update()
    {

    }
}
