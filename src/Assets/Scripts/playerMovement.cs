/*
 * Moves the player with the arrow keys by one stepSize per frame for each held key and switches
 * the sprite to match the direction. It keeps the player inside borders that Start places at the
 * edges of the orthographic camera view.
 */
using UnityEngine;

public class playerMovement : MonoBehaviour
{
    Transform myTransform;
    public float stepSize;
    public Transform leftBorder;
    public Transform rightBorder;
    public Transform upBorder;
    public Transform downBorder;
    public Camera cameraSprtRndr;
    public Transform cameraTransform;
    public Sprite lspider;
    public Sprite dspider;
    public Sprite rspider;
    public Sprite uspider;
    SpriteRenderer mySpriteRenderer;

    void Start()
    {
        //Identificacion de los componentes
        myTransform = GetComponent<Transform>();
        mySpriteRenderer = GetComponent<SpriteRenderer>();
        //Logica para identificar limites de  desplazamiento
        float cameraHeight = cameraSprtRndr.orthographicSize * 2;
        float cameraWidth = cameraSprtRndr.aspect * cameraHeight / 2;
        leftBorder.position = new Vector3(cameraTransform.position.x - cameraWidth, leftBorder.position.y, leftBorder.position.z); 
        rightBorder.position = new Vector3(cameraTransform.position.x + cameraWidth, leftBorder.position.y, leftBorder.position.z);
        upBorder.position = new Vector3(leftBorder.position.x, cameraTransform.position.y + cameraSprtRndr.orthographicSize, leftBorder.position.z);
        downBorder.position = new Vector3(leftBorder.position.x, cameraTransform.position.y - cameraSprtRndr.orthographicSize, leftBorder.position.z);

    }
    void Update()
    {
        
        // Each key is checked on its own, so diagonal moves combine. When several keys are held,
        // the last branch taken (left) sets the sprite.
        if(Input.GetKey(KeyCode.UpArrow)){
            myTransform.Translate(0, stepSize, 0);
            mySpriteRenderer.sprite = uspider;
        }
        if(Input.GetKey(KeyCode.RightArrow)){
            myTransform.Translate(stepSize, 0, 0);
            mySpriteRenderer.sprite = rspider;
        }
        if(Input.GetKey(KeyCode.DownArrow)){
            myTransform.Translate(0, -stepSize, 0);
            mySpriteRenderer.sprite = dspider;
        }
        if(Input.GetKey(KeyCode.LeftArrow)){
            myTransform.Translate(-stepSize, 0, 0);
            mySpriteRenderer.sprite = lspider;
        }
        // Clamping runs after all moves each frame, so the position ends every frame within the
        // borders set in Start.
        myTransform.position = new Vector3(
            Mathf.Clamp(myTransform.position.x, leftBorder.position.x, rightBorder.position.x), 
            Mathf.Clamp(myTransform.position.y, downBorder.position.y, upBorder.position.y),
            myTransform.position.z
        );
    }
}
