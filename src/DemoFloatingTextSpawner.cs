/*
 * Spawns floating text at the mouse cursor on each click. One FloatingTextInfo is reused, with its
 * Text and Position overwritten before every Spawn call.
 */
using VALMEBEX.FloatingText;
using UnityEngine;

public class DemoFloatingTextSpawner : MonoBehaviour
{
    private FloatingTextInfo info;

    private void Awake()
    {
        info = new FloatingTextInfo()
        {
            Color = Color.white,
            Lifetime = 2f,
            Speed = 2f,
            Size = 8
        };
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            // Random.value lies in [0,1], so 0.4237 gives "42"; the "00" format pads 0.05 to "05"
            // and can round 0.999 up to "100".
            SpawnTextAtMousePosition((Random.value * 100).ToString("00"));
        }

        if (Input.GetKeyDown(KeyCode.Mouse1)) // right click
        {
            SpawnTextAtMousePosition("Love da right click! <sprite=3>");
        }
    }

    private void SpawnTextAtMousePosition(string textString)
    {
        info.Text = textString;
        info.Position = GetMouseWorldPosition();
        FindFirstObjectByType<FMFloatingTextSpawner>().Spawn(info, true);
    }

    // utility
    private static Vector2 GetMouseWorldPosition()
    {
        var position = Input.mousePosition;
        position.z = 0f;
        // z is zeroed before the conversion, and the returned z is dropped by the implicit Vector2
        // conversion.
        return Camera.main.ScreenToWorldPoint(position);
    }
}
