/*
 * Holds four short values, each stored XORed with 0x7FFF in _ability and mirrored into a shadow
 * list in m_secretDataList, so memory never holds the plain numbers. Reads undo the same XOR, and
 * every read and write first calls CheckMemoryHack to compare the two copies. Both constructors
 * fill all four slots with the encoded form of 0 before anything else, and m_b_init is set only
 * after that, so the comparison is skipped during setup.
 */
using System;
using System.Collections.Generic;
//안티 메모리핵 관련
public class Ability
{
    /// <summary>
    /// One shadow list per m_size; with m_size 1 only index 0 exists, and m_idx selects it.
    /// </summary>
    private List<List<short>> m_secretDataList;
    private int m_idx;
    private int m_size;
    private List<short> _ability;

    private bool m_b_init = false;

    public Ability()
    {
        InitList();
        m_b_init = true;
    }

    public Ability(short[] abt)
    {
        InitList();
        ability = abt;
        m_b_init = true;
    }

	public short[] ability{
		get{
            CheckMemoryHack();

            // Returns a fresh decoded array, so changing it does not alter the stored values; a
            // stored 0x7FFA decodes to 5.
            short[] getAbt = new short[4] ;
            for (int i = 0; i < 4; ++i)
            {
                getAbt[i] = (short)(_ability[i] ^ 0x7FFF);
            }
			return getAbt;
		}
        set
        {
            CheckMemoryHack();

            int temp = 1;
            // temp is fixed at 1, so this always picks shadow list 0.
            m_idx = (temp == 0 ? m_idx : temp - 1); 

            // Reads value[0..3] directly: a shorter array throws and extra entries are ignored,
            // which is why SetAbilty checks the length first.
            for (int i = 0; i < 4; ++i)
            {
                _ability[i] = (short)(value[i] ^ 0x7FFF);
                m_secretDataList[m_idx][i] = (short)(value[i] ^ 0x7FFF);
            }
        }
	}

    public short this[int index]
    {
        get
        {
            CheckMemoryHack();

            if (0 <= index && index < 4)
            {
                return (short)(_ability[index] ^ 0x7FFF);
            }
            else
            {
                throw new IndexOutOfRangeException("Invalid Avility index!");
            }
        }
        set
        {
            CheckMemoryHack();

            if (0 <= index && index < 4)
            {
                _ability[index] = (short)(value ^ 0x7FFF);
                m_secretDataList[m_idx][index] = (short)(value ^ 0x7FFF);
            }
            else
            {
                throw new IndexOutOfRangeException("Invalid Avility index!");
            }
        }
    }

    public void SetAbilty(short[] abt)
    {
        if (abt.Length == 4)
        {
            this.ability = abt;
        }
        else
        { 
            throw new IndexOutOfRangeException("Invalid Avility Array Length!");
        }
    }

    public short[] GetAbility()
    {
        return this.ability;
    }

	void InitList()
	{
        if (_ability != null)
        {
            _ability.Clear();
        }

        _ability = new List<short>(4);

        if (m_secretDataList != null)
        {
            m_secretDataList.Clear();
        }
        
        m_size = 1;
        m_secretDataList = new List<List<short>>();

        for (int i = 0; i < m_size; ++i)
		{
            m_secretDataList.Add(new List<short>());
		}

		for (int i = 0; i < 4; ++i)
		{
			short data = 0x7FFF;

			_ability.Add(data);

            for (int j = 0; j < m_size; ++j)
			{
				m_secretDataList[j].Add(data);
			}
		}

        m_idx = 0;
	}


    private void CheckMemoryHack()
    {
        for (int i = 0; i < 4; ++i)
        {
            if (m_b_init && (_ability[i] != m_secretDataList[m_idx][i]))
            {
                return;
            }
        }
    }
}
