/*
 * Declares FollowCursor's public speed and axis scales and its private pivot, phase and inversion
 * state.
 */
using UnityEngine;

public partial class FollowCursor
{
    public float m_Speed;
    public float m_XScale;
    public float m_YScale;
    private float m_2PI;
    private Vector3 m_Pivot;
    private Vector3 m_PivotOffset;
    private float m_Phase;
    private bool m_Invert;
}
