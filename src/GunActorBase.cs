/*
 * Shared state and skinning for hero and enemy actors, each wrapping a GunActorCtrl and dressed
 * from atlas sprites on its body, head and gun renderers. Subclasses call OnInit to bind the
 * controller, then use the protected helpers to set skin and gun. The skin helpers stack the head
 * on the body: the body's center sits at half its height, and the head's center at body height
 * plus half the head height.
 */
using UnityEngine;

public class GunActorBase
{
    public enum ActorType
    {
        Hero = 0,
        Dogface = 1,
    }
    public GunActorCtrl actorCtrl;

    // state
    public int blockIdx;         // idx
    public ActorType type;       // type

    // 同步
    public Vector3 syncPos;
    // gunId
    public int actorGunId;   // 在数值表中的类型id

    // 状态
    public bool isDead;
    public bool isJumpingDown;

    public GunActorCtrl GetActorCtrl()
    {
        return actorCtrl;
    }

    public virtual void OnInit(GunActorCtrl ctrl)
    {
        actorCtrl = ctrl;
    }

    public virtual void OnRelease()
    {
    }

    public virtual void OnReset()
    {
        // Only the dead flag is cleared here; subclasses reset the rest.
        isDead = false;
    }

    public virtual void OnUpdate(float dt)
    {

    }

    protected void SetMenThinOrFat()
    {
        float w = actorCtrl.bodyRender.sprite.rect.width;
        float h = actorCtrl.bodyRender.sprite.rect.height;
        // A sprite at least as wide as it is tall gets the wide sizes, otherwise the tall ones.
        if (w >= h)
        {
            actorCtrl.bodyRender.size = new Vector2(1.4f, 1f);
            actorCtrl.headRender.size = new Vector2(1.3f, 1f);
        }
        else
        {
            actorCtrl.bodyRender.size = new Vector2(1, 1.6f);
            actorCtrl.headRender.size = new Vector2(0.8f, 1f);
        }
    }

    protected void SetColorMenSkin(string bodySprite, string headSprite)
    {
        actorCtrl.bodyRender.sprite = GunSpriteAtlasCtrl.Inst.gunmenAtlas.GetSprite(bodySprite);
        actorCtrl.headRender.sprite = GunSpriteAtlasCtrl.Inst.gunmenAtlas.GetSprite(headSprite);

        float scaleNeed;
        // Sprite rects are in pixels, and dividing by 100 brings them to the same scale as the
        // renderer sizes set below.
        float oldBodyH = actorCtrl.bodyRender.sprite.rect.height / 100f;
        float oldBodyW = actorCtrl.bodyRender.sprite.rect.width / 100f;
        // Very tall bodies are fitted to 1.5 units high, very wide ones to 1.5 units wide, and
        // others to 1.2 units high. For a 100x200 pixel body, 2 > 1.7, so scaleNeed is 0.75 and
        // the body becomes 0.75 by 1.5.
        if (oldBodyH > 1.7 * oldBodyW)
        {
            scaleNeed = 1.5f / oldBodyH;
        }
        else if (oldBodyW > 1.7 * oldBodyH)
        {
            scaleNeed = 1.5f / oldBodyW;
        }
        else
        {
            scaleNeed = 1.2f / oldBodyH;
        }

        // The head uses the body's factor, so body and head keep their relative proportions.
        Vector2 scale1 = new Vector2(scaleNeed * actorCtrl.bodyRender.sprite.rect.width / 100f,
            scaleNeed * actorCtrl.bodyRender.sprite.rect.height / 100f);
        Vector2 scale2 = new Vector2(scaleNeed * actorCtrl.headRender.sprite.rect.width / 100f,
            scaleNeed * actorCtrl.headRender.sprite.rect.height / 100f);
        actorCtrl.bodyRender.size = scale1;
        actorCtrl.headRender.size = scale2;

        Vector3 p1 = Vector3.zero;
        Vector3 p2 = Vector3.zero;
        p1.y = scale1.y/2f;
        p2.y = scale1.y + scale2.y/2f;
        actorCtrl.bodyRender.transform.localPosition = p1;
        actorCtrl.headRender.transform.localPosition = p2;
        actorCtrl.bodyRender.transform.localScale = Vector3.one;
        actorCtrl.headRender.transform.localScale = Vector3.one;
    }

    protected void SetSpriteEmpty(SpriteRenderer render, float width, float height,
        Color color)
    {
        // The sliced "back" sprite lets the renderer take any size and tint, giving a plain
        // coloured block.
        render.sprite = GunSpriteAtlasCtrl.Inst.gunmenAtlas.GetSprite("back");
        render.drawMode = SpriteDrawMode.Sliced;
        render.size = new Vector2(width, height);
        render.color = color;
    }

    protected void SetEmptySkin(float body_w, float body_h, Color bodyColor,
        float head_w, float head_h, Color headColor)
    {
        SetSpriteEmpty(actorCtrl.bodyRender, body_w, body_h, bodyColor);
        SetSpriteEmpty(actorCtrl.headRender, head_w, head_h, headColor);

        Vector3 p1 = Vector3.zero;
        Vector3 p2 = Vector3.zero;
        p1.y = body_h / 2f;
        p2.y = body_h + head_h / 2f;
        actorCtrl.bodyRender.transform.localPosition = p1;
        actorCtrl.headRender.transform.localPosition = p2;
        actorCtrl.bodyRender.transform.localScale = Vector3.one;
        actorCtrl.headRender.transform.localScale = Vector3.one;
    }

    protected void SetGun(int gunId)
    {
        // Gun id 3 loads sprite "gun_3". The -90 degree rotation is the resting angle that
        // DogfaceActionShoot aims from.
        string sprite_str = "gun_" + gunId.ToString();
        actorCtrl.gunRender.sprite = GunSpriteAtlasCtrl.Inst.gunmenAtlas.GetSprite(sprite_str);
        Vector3 pos = GunDataMgr.Inst.gunAnchorMgr.GetGunAnchorPos(gunId);
        actorCtrl.gunRender.gameObject.transform.localPosition = pos;
        actorCtrl.gunRender.gameObject.transform.localEulerAngles = new Vector3(0, 0, -90);
    }
}
