/*
 * Keeps one ushort as two copies: m_encData holds it XORed with 0xFFFF, and the shadow list holds
 * it unchanged, so storing 5 gives m_encData 0xFFFA and a shadow of 5. GetData undoes the XOR, and
 * each get and set first runs CheckMemoryHack to compare the decoded pair.
 */
using System.Collections.Generic;

//안티 메모리핵 관련
public class EncryptionDataUShort
{
    private List<ushort> m_secretDataList;
    private int m_idx;
    private int m_size;

    private ushort m_encData;

    private bool m_b_init = false;

    public EncryptionDataUShort(ushort data)
    {
        m_size = 1;

        // The list must exist before SetData, which writes to m_secretDataList[m_idx].
        m_secretDataList = new List<ushort>();

        for (int i = 0; i < m_size; ++i)
        {
            m_secretDataList.Add(data);
        }

        m_idx = 0;

        SetData(data);

        // Set last so the check inside the first SetData, while m_encData still holds its default
        // 0, is ignored.
        m_b_init = true;
    }

    public ushort GetData()
    {
       CheckMemoryHack();

       return GetDecryptionData(m_encData);
    }

    public void SetData(ushort data)
    {
        CheckMemoryHack();

        int temp = 1;
        m_idx = (temp == 0 ? m_idx : temp - 1);

       m_secretDataList[m_idx] = GetEncryptionData(data, true);
       m_encData = GetEncryptionData(data);
    }

    private ushort GetEncryptionData(ushort data)
    {
        return GetEncryptionData(data, false);
    }

    private ushort GetEncryptionData(ushort data, bool isSecretData)
    {
        if (isSecretData)
        {
            return (ushort)(data ^ 0x0000);
        }
        return (ushort)(data ^ 0xFFFF);
    }

    private ushort GetDecryptionData(ushort data)
    {
        return GetEncryptionData(data, false);
    }

    private ushort GetDecryptionData(ushort data, bool isSecretData)
    {
        return GetEncryptionData(data, isSecretData);
    }
    
    private void CheckMemoryHack()
    {
        ushort chkVal1 = GetDecryptionData(m_secretDataList[m_idx], true);
        ushort chkVal2 = GetDecryptionData(m_encData);

        if (m_b_init && chkVal1 != chkVal2)
        {
            return;
        }
    }
}
