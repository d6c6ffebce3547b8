/*
 * Reads a payment cap and its currency from an XML node; only the exact string "dollar" is
 * accepted as a currency.
 */
using UnityEngine;
using System.Xml;
using System.Globalization;

public class PaymentLimitData {

	public enum eCASH_TYPE
	{
		DOLLAR,
		CASH_TYPE_MAX,
	};

	float mCashValue;
	eCASH_TYPE mCashType;

	public PaymentLimitData( )
	{

	}

	public float MaxCashValue
	{
		get{ return mCashValue;}
		set{ mCashValue = value;}
	}

	public eCASH_TYPE CashType
	{
		get{ return mCashType;}
		set{ mCashType = value;}
	}

	public bool Parse( XmlNode xn)
	{
		XmlElement xe = (xn as XmlElement);		

		// Invariant culture with thousands separators, so "1,000.5" reads as 1000.5; a failed
		// parse sets 0.
		float.TryParse( xe.GetAttribute("Cash_Value") , NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out mCashValue );

		string cashType = xe.GetAttribute("Cash_Type");

		if( SetCashType( cashType ) == false )
		{
			return false;
		}
		
		return true;
	}

	bool SetCashType( string cashType )
	{		
		if( "dollar" == cashType)
		{
			mCashType = eCASH_TYPE.DOLLAR;
		}
		else
		{
			// Unknown types are marked CASH_TYPE_MAX and make Parse return false, though the cash
			// value is already stored.
			mCashType = eCASH_TYPE.CASH_TYPE_MAX;
			return false;
		}


		return true;
	}
};
