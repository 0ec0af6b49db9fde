/*
 * Shared state for the level7_Point buttons. posIndex is the current point, with 0 meaning none
 * yet. isBut marks that drawing has begun, and line counts drawn segments; ten segments win.
 */
using UnityEngine;
using UnityEngine.UI;

public class level7 : MonoBehaviour
{

    public int line;
    public int posIndex;
    public bool isBut;

    public GameObject panel;
    public Button btnStart;

    private void Awake()
    {
        posIndex = 0;

        isBut = false;

        line = 0;

        btnStart.onClick.AddListener(StartClick);
    }

    private void Update()
    {
        if (line == 10)
        {
            gameController.instance.isWin = true;
        }
    }

    void StartClick()
    {
        panel.SetActive(true);
    }
}
