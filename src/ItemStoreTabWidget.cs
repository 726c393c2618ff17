/*
 * Drives one store tab backed by a UIToggle. Awake adapts the view and fetches the toggle, so
 * Selected and OnChange rely on it having run. OnChange swaps the sprite and label color between
 * normal and active and, only when the toggle turns on, calls the delegate set by SetDelChange,
 * passing null.
 */
using UnityEngine;

public class ItemStoreTabWidget : AbstractWidget
{
    // Component
    private UIToggle toggle;

    /// <summary>
    /// Optional; OnChange skips it when null.
    /// </summary>
    private UIEventListener.VoidDelegate delChange;

    // View
    public UISprite background;
    public UILabel label;

    // Const Value
    static Color COLOR_NORMAL = new Color(1f, 1f, 1f);
    static Color COLOR_ACTIVE = new Color(179f / 255f, 55f / 255f, 0f / 255f);
    static string IMG_NORMAL = "btn_small";
    static string IMG_ACTIVE = "btn_small_color";

    void Awake()
    {
        AdaptView();

        toggle = gameObject.GetComponent<UIToggle>();
    }

    /// <summary>
    /// Init view
    /// </summary>
    public override void Start()
    {
    }

    public void SetLabel(int labelId)
    {
        label.text = i18n.GetString(labelId);
    }

    public void SetDelChange(UIEventListener.VoidDelegate del)
    {
        delChange = del;
    }

    public void Selected()
    {
        toggle.value = true;
    }

    public void OnChange()
    {
        if (toggle.value)
        {
            background.spriteName = IMG_ACTIVE;
            label.color = COLOR_ACTIVE;
            if (null != delChange)
            {
                delChange(null);
            }
        }
        else
        {
            background.spriteName = IMG_NORMAL;
            label.color = COLOR_NORMAL;
        }
    }
}
