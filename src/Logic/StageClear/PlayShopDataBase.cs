/*
 * Parses comma-separated shop-id and exception item-id lists for clubs, club bags, pins and balls,
 * plus a best shop id, from one XML row. PlayShopDataSingle reads its tournament index first and
 * then hands off to the base parse.
 */
using System.Collections.Generic;
using System.Xml;

public class PlayShopDataBase
{
    public int _nBestShopId;

    public List<int> _listClubShopId = new List<int>();
    public List<int> _listClubBagShopId = new List<int>();
    public List<int> _listPinShopId = new List<int>();
    public List<int> _listBallShopId = new List<int>();

	public List<int> _listExceptionClubItemId = new List<int>();
	public List<int> _listExceptionClubBagItemId = new List<int>();
	public List<int> _listExceptionPinItemId = new List<int>();
	public List<int> _listExceptionBallItemId = new List<int>();
    
    public virtual bool Parse(XmlNode xn)
    {
        XmlElement xe = (xn as XmlElement);
        string shopIds = xe.GetAttribute("Club_Shop_ID");
        // Each call replaces the list with a new one instead of appending, so parsing again does
        // not accumulate.
        SetShopIds(shopIds, out _listClubShopId);
        shopIds = xe.GetAttribute("ClubBag_Shop_ID");
        SetShopIds(shopIds, out _listClubBagShopId);
        shopIds = xe.GetAttribute("Pin_Shop_ID");
        SetShopIds(shopIds, out _listPinShopId);
        shopIds = xe.GetAttribute("Ball_Shop_ID");
        SetShopIds(shopIds, out _listBallShopId);


		shopIds = xe.GetAttribute("Club_Item_ID");
		SetShopIds(shopIds, out _listExceptionClubItemId);
		shopIds = xe.GetAttribute("ClubBag_Item_ID");
		SetShopIds(shopIds, out _listExceptionClubBagItemId);
		shopIds = xe.GetAttribute("Pin_Item_ID");
		SetShopIds(shopIds, out _listExceptionPinItemId);
		shopIds = xe.GetAttribute("Ball_Item_ID");
		SetShopIds(shopIds, out _listExceptionBallItemId);

        // A missing or non-numeric value leaves 0.
        int.TryParse(xe.GetAttribute("Best_Shop_ID"), out _nBestShopId);

        return true;
    }   
    

    public void SetShopIds(string strIds, out List<int> listGetShopIds)
    {
        // Every piece becomes an entry, with unparsable ones as 0: "101,,abc,7" gives [101,0,0,7],
        // and an absent attribute, read as an empty string, gives [0].
        string[] strShopIds = strIds.Split(',');
        listGetShopIds = new List<int>();
        for (int i = 0; i < strShopIds.Length; i++)
        {
            int nTemp = 0;
            int.TryParse(strShopIds[i], out nTemp);

            listGetShopIds.Add(nTemp);
        }
    }
}

public class PlayShopDataSingle : PlayShopDataBase
{
    public int _nTournamentIndex;

    public override bool Parse(XmlNode xn)
    {
        XmlElement xe = (xn as XmlElement);

        int.TryParse(xe.GetAttribute("Tournament_Index"), out _nTournamentIndex);

        // Returns true regardless, like the base parse.
        return base.Parse(xn);      
    }
}
