/*
 * Draws a flat, textured ribbon on the XZ plane along a stored list of world positions, using the
 * mesh on this GameObject. InitHole has to run first to cache the mesh components, SetMuligunLine
 * supplies the positions, and UpdateTime, given elapsed time, advances a reveal counter so the
 * ribbon grows one segment per call, rebuilds the mesh, and scrolls the texture. Visibility
 * combines two flags: Enable toggles the object and m_bEnable, while the renderer is on only when
 * both m_bEnable and m_bEnableRender are true.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CMuligunLine  : MonoBehaviour {

    public bool m_bEnableRender = true;
    
	/// <summary>
	/// Half the ribbon width; each side vertex is offset this far from the path.
	/// </summary>
	public float HALFTHICKNESS = 0.1f;
    
    // 라인 오브젝트
    private GameObject		m_MuligunLineObject;
    private MeshFilter		m_MuligunLineMeshFilter;
    private Mesh			m_MuligunLineMesh;
    private MeshRenderer	m_MuligunLineMeshRenderer;
    
    // 라인
    private List<Vector3>	m_MuligunLineTrace = new List<Vector3>();

    // 라인 컬러
    private Color32 muligun_Color = new Color32(37, 122, 158, 200);

    // 라인 버텍스 저장용
    private Vector3[]   m_sVertex;
    private Vector2[]   m_sUV;
    private Color[]     m_sColor;
    private int[]       m_nTriangle;
    private int			m_lineProcess;
    public bool			m_bEnable;			// 라인이 활성화 되어있냐?
    private int			m_nVertexCount;
    /// <summary>
    /// Cap on the points used; longer paths are sampled with a stride so about this many points
    /// remain.
    /// </summary>
    private const int	MAX_LINEVERTEX = 250;

	#region singleton

	public static CMuligunLine s_Instance = null;
	/// <summary>
	/// Unity creates MonoBehaviours itself, so the most recently constructed one becomes the static
	/// instance; Instance falls back to a scene search only while it is still null.
	/// </summary>
	public CMuligunLine()
	{
        s_Instance = this;
	}

	public static CMuligunLine Instance
	{
        get
        {
            if (s_Instance == null)
            {
                s_Instance = FindObjectOfType(typeof(CMuligunLine)) as CMuligunLine;
                if (s_Instance == null)
                {
                    Debug.LogError("Fail to get Manager Instance CMuligunLine");
                }
            }
            return s_Instance;
        }
	}
	#endregion

    /// <summary>
    /// 홀 진입시 라인 오브젝트를 찾는 초기화 함수
    /// </summary>
    public void InitHole()
    {
        m_MuligunLineObject = gameObject;
        m_MuligunLineMeshFilter = m_MuligunLineObject.GetComponent<MeshFilter>();
        m_MuligunLineMesh = m_MuligunLineMeshFilter.mesh;
        m_MuligunLineMeshRenderer = m_MuligunLineObject.GetComponent<MeshRenderer>();

        m_lineProcess = 0;
    }

    /// <summary>
    /// 등록된 라인 오브젝트를 켜고 끄는 함수
    /// 홀아웃 할 때 라인을 비활성화 함
    /// </summary>
    /// <param name="enable">켜짐?</param>
    public void EnableRender(bool enable)
    {
        m_bEnableRender = enable;

        // Uses the mesh renderer cached by InitHole, so calling this before InitHole throws.
        m_MuligunLineMeshRenderer.enabled = m_bEnable && m_bEnableRender;
    }

    /// <summary>
    /// 오브젝트를 옵션에 따라 활성화 함수
    /// EnableRender를 true했다고 해도 옵션에 따라 켜져야 할 거리와 이상할 때는 비활성화 할 필요가 있음
    /// 라인을 보이는게 필요할 때만 켜짐
    /// </summary>
    /// <param name="enable">켜짐?</param>
    public void Enable(bool enable)
    {
        m_bEnable = enable;

		m_MuligunLineObject.SetActiveRecursively(enable);
    }

    /// <summary>
    /// 라인이 활성화 되었냐?
    /// </summary>
    /// <returns>켜짐?</returns>
    public bool IsEnable()
    {
        return m_bEnable;
    }

    /// <summary>
    /// 뮬리건 라인 이펙트
    /// </summary>
    public void UpdateTime(float runtime)
    {
        if (m_MuligunLineObject == null)
            return;

        int nCnt = m_MuligunLineTrace.Count;

        if (nCnt <= 1)
            return;

        // 렌더링할 라인 갯수
        int nCnt2 = Mathf.CeilToInt((float)nCnt / MAX_LINEVERTEX);
        nCnt2 = (nCnt2 >= 0) ? nCnt2 : 1;
        // nCnt2 is the stride between used points and nCnt3 the count of points after sampling,
        // e.g. 600 points give a stride of ceil(2.4) = 3 and 200 points.
        int nCnt3 = nCnt / nCnt2;

        // The reveal counter grows by one per call and wraps to 0 when it reaches the point count,
        // so the ribbon keeps regrowing from the start.
        if (nCnt3 > m_lineProcess)
            m_lineProcess++;

        if (nCnt3 <= m_lineProcess)
            m_lineProcess = 0;

        if (m_bEnable)
            UpdateMesh();

        // 라인 이펙트
        m_MuligunLineMeshRenderer.material.mainTextureScale = new Vector2(1, 10);

        if (m_MuligunLineMeshRenderer.material.mainTextureOffset.y <= -0.2f)
            m_MuligunLineMeshRenderer.material.mainTextureOffset = new Vector2(0, 0);
        else
            m_MuligunLineMeshRenderer.material.mainTextureOffset = new Vector2(0, m_MuligunLineMeshRenderer.material.mainTextureOffset.y - runtime * 0.2f);
    }

    public void UpdateMesh()
    {
        int nCnt = m_MuligunLineTrace.Count;

        if (nCnt <= 1)
            return;

        int nCnt2 = Mathf.CeilToInt((float)nCnt / MAX_LINEVERTEX);
        nCnt2 = (nCnt2 >= 0) ? nCnt2 : 1;
        int nCnt3 = nCnt / nCnt2;

        // Buffers are sized for every segment (4 vertices and 6 indices each), but only segments
        // below m_lineProcess are written; the rest stay zero, so their vertices sit at the local
        // origin and their triangles all use vertex 0.
        int nPosTargetIdx = (nCnt3 - 1) * 4;

        int nTriangleCnt = (nCnt3 - 1) * 6;

        m_sVertex = new Vector3[nPosTargetIdx];
        m_sUV = new Vector2[nPosTargetIdx];
        m_sColor = new Color[nPosTargetIdx];
        m_nTriangle = new int[nTriangleCnt];

        Vector3 postart = m_MuligunLineTrace[0] - m_MuligunLineObject.transform.position;

        // Segment i ends at point (i-1)*stride, e.g. with stride 3 segment 2 ends at point 3, and
        // once i*stride exceeds the point count it ends at the last point instead.
        for (int i = 1; i < m_lineProcess; ++i)
        {

            Vector3 posEnd = Vector3.one;

            if (i * nCnt2 > nCnt)
            {
                posEnd = m_MuligunLineTrace[nCnt - 1] - m_MuligunLineObject.transform.position;
            }
            else
            {
                posEnd = m_MuligunLineTrace[(i - 1) * nCnt2] - m_MuligunLineObject.transform.position;
            }
            // The side direction is the XZ heading rotated 90 degrees about Y, so the ribbon width
            // stays flat whatever the height change between points.
            Vector3 distance = GetVectorXZ(posEnd - postart).normalized;
            Vector3 vec = new Vector3(-distance.z, 0, distance.x).normalized;


            // Vertices go left-start, right-start, right-end, left-end, and the triangles (0,3,1)
            // and (1,3,2) below cover that quad.
            m_sVertex[i * 4 - 4] = postart + vec * HALFTHICKNESS;
            m_sVertex[i * 4 - 3] = postart - vec * HALFTHICKNESS;
            m_sVertex[i * 4 - 2] = posEnd - vec * HALFTHICKNESS;
            m_sVertex[i * 4 - 1] = posEnd + vec * HALFTHICKNESS;

            m_sUV[i * 4 - 4] = Vector2.zero;
            m_sUV[i * 4 - 3] = Vector2.right;
            m_sUV[i * 4 - 2] = Vector2.one;
            m_sUV[i * 4 - 1] = Vector2.up;

            Color color = muligun_Color;

            m_sColor[i * 4 - 4] = color;
            m_sColor[i * 4 - 3] = color;
            m_sColor[i * 4 - 2] = color;
            m_sColor[i * 4 - 1] = color;

            m_nTriangle[i * 6 - 6] = i * 4 - 4;
            m_nTriangle[i * 6 - 5] = i * 4 - 1;
            m_nTriangle[i * 6 - 4] = i * 4 - 3;
            m_nTriangle[i * 6 - 3] = i * 4 - 3;
            m_nTriangle[i * 6 - 2] = i * 4 - 1;
            m_nTriangle[i * 6 - 1] = i * 4 - 2;

            postart = posEnd;
        }
        // Clear runs before the new arrays are assigned, since the new vertex array can be shorter
        // than what the old triangle indices reference.
        m_MuligunLineMesh.Clear();
        m_MuligunLineMesh.vertices = m_sVertex;
        m_MuligunLineMesh.uv = m_sUV;
        m_MuligunLineMesh.triangles = m_nTriangle;
        m_MuligunLineMesh.colors = m_sColor;
    }


    public Vector3 GetVectorXZ(Vector3 p0) { p0.y = 0; return p0; }
    /// <summary>
    /// 뮬리건 라인을 세팅하는 함수
    /// </summary>
    /// <param name="track">뮬리건 된 좌표</param>
    public void SetMuligunLine(List<Vector3> track)
    {
        // Null or empty input leaves the current path unchanged.
        if (track == null || track.Count <= 0)
            return;

        m_MuligunLineTrace.Clear();
        // Clear empties the previous list object before the field is pointed at the caller's list,
        // which is kept by reference, so later edits to that list change the drawn line.
        m_MuligunLineTrace = track;

        // Only the render flag is set here; the line stays hidden until Enable(true) has set
        // m_bEnable.
        EnableRender(true);
    }
}
