using UnityEngine;

// the last ten seconds, counted down on the label it sits on; stays at 0 until hidden
public class TenSecondsCountDown : MonoBehaviour
{
    private float leftTime;

    public void AddTime(int t)
    {
        leftTime += t;
        if (leftTime > 10f)
        {
            Hide();
        }
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void TenCountDown()
    {
        leftTime = 10f;
        gameObject.SetActive(true);
        GetComponent<UILabel>().text = "10";
    }

    private void Update()
    {
        leftTime = Mathf.Max(0f, leftTime - Time.deltaTime);
        GetComponent<UILabel>().text = Mathf.CeilToInt(leftTime).ToString();
    }
}
