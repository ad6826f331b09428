/*
 * Moves the object along a vertical figure-eight around its starting position, tracing one circle
 * per 2π of phase, with the two circles touching YScale above the start.
 */
using UnityEngine;

[System.Serializable]
public partial class FollowCursor : MonoBehaviour
{
    public FollowCursor()
    {
        m_Speed = 1f;
        m_XScale = 2f;
        m_YScale = 2f;
        m_2PI = Mathf.PI*2;
    }
    public virtual void Start()
    {
        m_Pivot = transform.position;
    }
    public virtual void Update()
    {
        m_PivotOffset = Vector3.up*2f*m_YScale;
        m_Phase = m_Phase+m_Speed*Time.deltaTime;
        // Each wrap past 2π swaps circles: the inverted one is centred 2*YScale higher with cos
        // negated, so at phase 0 both give pivot.y+YScale and the path stays continuous.
        if(!(m_Phase<=m_2PI))
        {
            m_Invert = !m_Invert;
            m_Phase = m_Phase-m_2PI;
        }
        if(!(m_Phase>=0f))
        {
            m_Phase = m_Phase+m_2PI;
        }
        transform.position = m_Pivot+(!m_Invert?Vector3.zero:m_PivotOffset);
        var position = transform.position;
        position.x = transform.position.x+Mathf.Sin(m_Phase)*m_XScale;
        transform.position = position;
        position = transform.position;
        position.y = transform.position.y+Mathf.Cos(m_Phase)*(!m_Invert?1:-1)*m_YScale;
        transform.position = position;
    }
    public virtual void Main()
    {
    }
}
