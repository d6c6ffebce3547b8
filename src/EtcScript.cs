/*
 * A MonoBehaviour that only holds texture references for the intro and loading screens, set
 * through its public fields. The numbered server-popup and version-error images are separate
 * fields, not arrays, so code that picks one by number has to name each field; the class defines
 * no methods.
 */
using UnityEngine;

public class TitleTextureHolder : MonoBehaviour
{
    // intro
    public Texture m_ui_main_intro;
    public Texture m_ios_img_intro_loading;
    public Texture m_ios_img_alluser;
    public Texture m_ios_img_popup_server_01;
    public Texture m_ios_img_popup_server_02;
    public Texture m_ios_img_popup_server_03;
    public Texture m_ios_img_popup_server_04;
    public Texture m_ios_img_popup_server_05;
    public Texture m_ios_img_popup_server_06;
    public Texture m_ios_img_popup_server_07;
    public Texture m_ios_img_popup_versionerror_01;
    public Texture m_ios_img_popup_versionerror_02;
    public Texture m_ios_img_popup_versionerror_03;
    public Texture m_ios_img_popup_versionerror_04;
    public Texture m_ios_img_popup_versionerror_05;
    public Texture m_ios_img_popup_versionerror_06;
    public Texture m_ios_img_popup_versionerror_07;
    public Texture m_ios_img_intro_loading_gauge;
    public Texture m_img_number_0001;
    public Texture m_img_number_0002;

}
