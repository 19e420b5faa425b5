/*
 * Holds scene references for the battle stage: food, thorn and spore layers, test objects, four
 * edge objects and a quad.
 */
using UnityEngine;


public class BattleStageController : MonoBehaviour {

	public GameObject m_food_layer;

    public GameObject m_thorn_layer;

    public GameObject m_spore_layer;

	public GameObject m_touch_target_test;

	public GameObject m_test;

    public GameObject m_bottom_go;

    public GameObject m_top_go;

    public GameObject m_left_go;

    public GameObject m_right_go;

    public GameObject m_quad_go;
}
