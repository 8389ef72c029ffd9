using UnityEngine;

public class Country_Tile : MonoBehaviour {

    //A single tile of a country prefab

    public int Country_Number;
    public Camera_Move Camera_Move;
    public Load_World Load_World;

    void Start () {

    }

    void Update () {

        if (Camera_Move.Renderer_) {

            //Destroy shade tiles
            if (gameObject.name.Length > 13 &&
                gameObject.name.Substring(gameObject.name.Length - 13, 13) == "_Shade(Clone)") {
                // "_Shade(Clone)" is 13 characters long, and the length check keeps Substring from
                // throwing on shorter names.
                Destroy(gameObject);
            }

            //Destroy country tiles whose country isn't in the world's country list
            if (Country_Number > 0 && Country_Number < 10 && !Load_World.World_Countries.Contains(Country_Number.ToString())) {
                // Only country numbers 1 to 9 are checked against the world list.
                Destroy(gameObject);
            }

            //Destroy shade tiles when the world is rerendered
            if (Load_World.Rerender && gameObject.name.Length > 13 &&
                gameObject.name.Substring(gameObject.name.Length - 13, 13) == "_Shade(Clone)") {
                Destroy(gameObject);
            }
        }
    }

    //On clicking
    void OnMouseDown () {

        // Tiles sit 0.17 units apart, with rows running down the negative y axis, so the index is
        // column plus row times World_Length. For example, x 0.34 and y -0.51 with World_Length 10
        // gives 2 + 3*10 = 32.
        Camera_Move.Country_Info = Country_Number;

        //Work out what tile number was clicked on
        Camera_Move.TileClaimed = Mathf.RoundToInt((gameObject.transform.position.x / 0.17f) +
            (gameObject.transform.position.y / -0.17f) * Load_World.World_Length);
    }
}
