/*
 * Extension methods that let any Unity Component or GameObject fetch pooled objects from DDPool by
 * a fixed key, and hand them back to it. Each spawn method hard-codes one key and calls one of
 * three DDPool entry points: SpawnGO for plain objects and SpawnPS for particle systems, both
 * given the caller's scene, and SpawnAS for audio, given the key alone. Despawn returns an
 * instance by its Transform, so whatever a spawn method produced can be released through either
 * overload. Background music goes through DDPool's PlayMusic and StopMusic, which hold the playing
 * track between calls. The only branching is a coin flip in two methods that pick between two
 * keys.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using DD;
/// <summary>
/// Static and non-generic, which C# requires for extension methods, so every method here can be
/// called as if it were a member of Component or GameObject.
/// </summary>
public static class GamePool
{
    /// <summary>
    /// 放回对象池
    /// </summary>
    public static void Despawn(this Component aComponent)
    {
        // Passes the Transform, not the Component itself, so DDPool finds the pooled instance the
        // same way whichever component on that object is used. Reading .transform on a null
        // reference throws before DDPool is reached.
        DDPool.Despawn(aComponent.transform);
    }
    /// <summary>
    /// 放回对象池
    /// </summary>
    public static void Despawn(this GameObject aGameObject)
    {
        // Same path as the Component overload: both end at the object's Transform, so releasing by
        // GameObject or by any of its components returns the same instance.
        DDPool.Despawn(aGameObject.transform);
    }

    /// <summary>
    /// 生成小精灵
    /// </summary>
    public static GameObject SpawnXJL小精灵(this Component aComponent)
    {
        // The caller's scene goes to DDPool along with the key, so the spawned object is requested
        // for the scene the caller is in, not for whichever scene is active. The key is passed
        // exactly as written, with no folder prefix.
        return DDPool.SpawnGO(aComponent.gameObject.scene, "小精灵");
    }

    /// <summary>
    /// 菜单点击声音
    /// </summary>
    public static AudioSource SpawnCDDJSY菜单点击声音(this Component aComponent)
    {
        // Audio spawns pass only the key, with no scene, unlike the GameObject and ParticleSystem
        // spawns. This key also has no folder prefix, while the later audio keys start with
        // "Audio/".
        return DDPool.SpawnAS("菜单点击声音");
    }

    /// <summary>
    /// 菜单粒子
    /// </summary>
    public static ParticleSystem SpawnCDLZ菜单粒子(this Component aComponent)
    {
        // Returns the ParticleSystem component that DDPool resolves for this key in the caller's
        // scene; the key has no folder prefix.
        return DDPool.SpawnPS(aComponent.gameObject.scene, "菜单粒子");
    }

    /// <summary>
    /// 播放背景音乐
    /// </summary>
    public static void PlayBackGroundAudio背景音乐()
    {
        // Random.Range with int arguments excludes the upper bound, so (0, 2) yields 0 or 1, each
        // half the time. A 0 selects the first track and a 1 the second.
        if (UnityEngine.Random.Range(0, 2) == 0)
        {
            // The two branches differ only in the key; both pass the same two true flags to
            // PlayMusic, so the choice changes the track and nothing else about playback.
            DDPool.PlayMusic("Audio/New/PlayAudio_3D背景声音", true, true);
        }
        else
        {
            DDPool.PlayMusic("Audio/New/PlayAudio_3D背景声音1", true, true);
        }
    }
    /// <summary>
    /// 播放背景音乐
    /// </summary>
    public static void PlayBackGroundAudio2D背景音乐()
    {
        // Unlike the 3D version, there is no random choice: this always asks for the same single
        // key under "Audio/", not "Audio/New/".
        DDPool.PlayMusic("Audio/PlayAudio_2D背景声音", true, true);

    }
    /// <summary>
    /// 停止播放背景音乐
    /// </summary>
    public static void StopBackGroundAudio背景音乐()
    {
        // StopMusic takes no key, so stopping does not depend on which track either Play method
        // chose; it acts on whatever DDPool is currently playing.
        DDPool.StopMusic();
    }

    #region 声音
    /// <summary>
    /// Every audio spawner in this region ignores its receiver and differs only in the key string.
    /// The key must match the asset path exactly, including whether it sits under "Audio/" or
    /// "Audio/New/", and that can't be read from the method name.
    /// </summary>
    public static AudioSource SpawnPlayAudio_点击按钮的声音(this Component aComponent)
    {
        return DDPool.SpawnAS("Audio/PlayAudio_点击按钮的声音");
    }

    public static AudioSource SpawnPlayAudio_吃到糖果的声音(this Component aComponent)
    {
        // This key sits under "Audio/New/" and its file name differs from the method name (吃糖果
        // rather than 吃到糖果), so a rename must follow the string, not the method.
        return DDPool.SpawnAS("Audio/New/PlayAudio_吃糖果的声音");
    }

    public static AudioSource SpawnPlayAudio_吃到金币的声音(this Component aComponent)
    {
        return DDPool.SpawnAS("Audio/PlayAudio_吃到金币的声音");
    }

    public static AudioSource SpawnPlayAudio_复活的声音(this Component aComponent)
    {
        // Another key under "Audio/New/", mixed in among keys under plain "Audio/"; moving assets
        // between the two folders means editing each affected string here.
        return DDPool.SpawnAS("Audio/New/PlayAudio_复活的声音");
    }

    public static AudioSource SpawnPlayAudio_失败的声音(this Component aComponent)
    {
        // Returns the AudioSource DDPool hands out for this key; what the caller does with it, and
        // when it is released, is left to the caller.
        return DDPool.SpawnAS("Audio/PlayAudio_失败的声音");
    }

    public static AudioSource SpawnPlayAudio_导弹炸的声音(this Component aComponent)
    {
        return DDPool.SpawnAS("Audio/PlayAudio_导弹炸的声音");
    }

    public static AudioSource SpawnPlayAudio_导弹飞的声音(this Component aComponent)
    {
        return DDPool.SpawnAS("Audio/PlayAudio_导弹飞的声音");
    }

    public static AudioSource SpawnPlayAudio_磁铁的声音(this Component aComponent)
    {
        return DDPool.SpawnAS("Audio/PlayAudio_磁铁的声音");
    }

    public static AudioSource SpawnPlayAudio_胜利的声音(this Component aComponent)
    {
        return DDPool.SpawnAS("Audio/PlayAudio_胜利的声音");
    }

    public static AudioSource SpawnPlayAudio_蛇被炸的声音(this Component aComponent)
    {
        return DDPool.SpawnAS("Audio/PlayAudio_蛇被炸的声音");
    }

    public static AudioSource SpawnPlayAudio_落雷的声音(this Component aComponent)
    {
        return DDPool.SpawnAS("Audio/PlayAudio_落雷的声音");
    }

    /// <summary>
    /// Eight numbered variants of one sound, 1 through 8, each a separate method with its own key.
    /// Adding a ninth means adding a method; nothing here selects one by index.
    /// </summary>
    public static AudioSource SpawnPlayAudio_可爱的声音1(this Component aComponent)
    {
        return DDPool.SpawnAS("Audio/PlayAudio_可爱的声音1");
    }

    public static AudioSource SpawnPlayAudio_可爱的声音2(this Component aComponent)
    {
        return DDPool.SpawnAS("Audio/PlayAudio_可爱的声音2");
    }

    public static AudioSource SpawnPlayAudio_可爱的声音3(this Component aComponent)
    {
        return DDPool.SpawnAS("Audio/PlayAudio_可爱的声音3");
    }

    public static AudioSource SpawnPlayAudio_可爱的声音4(this Component aComponent)
    {
        return DDPool.SpawnAS("Audio/PlayAudio_可爱的声音4");
    }

    public static AudioSource SpawnPlayAudio_可爱的声音5(this Component aComponent)
    {
        return DDPool.SpawnAS("Audio/PlayAudio_可爱的声音5");
    }

    public static AudioSource SpawnPlayAudio_可爱的声音6(this Component aComponent)
    {
        return DDPool.SpawnAS("Audio/PlayAudio_可爱的声音6");
    }

    public static AudioSource SpawnPlayAudio_可爱的声音7(this Component aComponent)
    {
        return DDPool.SpawnAS("Audio/PlayAudio_可爱的声音7");
    }

    public static AudioSource SpawnPlayAudio_可爱的声音8(this Component aComponent)
    {
        return DDPool.SpawnAS("Audio/PlayAudio_可爱的声音8");
    }

    public static AudioSource SpawnPlayAudio_奖励的声音(this Component aComponent)
    {
        // Like its neighbours, a one-line key lookup with no scene argument.
        return DDPool.SpawnAS("Audio/PlayAudio_奖励的声音");
    }

    public static AudioSource SpawnPlayAudio_成功时障碍炸的声音(this Component aComponent)
    {
        return DDPool.SpawnAS("Audio/PlayAudio_成功时障碍炸的声音");
    }

    public static AudioSource SpawnPlayAudio_穿越的声音(this Component aComponent)
    {
        return DDPool.SpawnAS("Audio/PlayAudio_穿越的声音");
    }

    /// <summary>
    /// Although it sits in the audio region, this spawns a particle effect through SpawnPS with the
    /// caller's scene, and its key lies under "Prefabs/GameScene/".
    /// </summary>
    public static ParticleSystem Spawn碰撞到障碍失败的特效_FailedEffect(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/GameScene/FailedEffect");
    }

    public static AudioSource SpawnPlayAudio_发射子弹的声音(this Component aComponent)
    {
        // This shot sound and the impact sound below are separate keys; a caller wanting both must
        // make two calls.
        return DDPool.SpawnAS("Audio/PlayAudio_发射子弹的声音");
    }

    public static AudioSource SpawnPlayAudio_子弹碰撞到障碍的声音(this Component aComponent)
    {
        return DDPool.SpawnAS("Audio/PlayAudio_子弹碰撞到障碍的声音");
    }

    /// <summary>
    /// 满级的声音
    /// </summary>
    public static AudioSource SpawnPlayAudio_满级的声音(this Component aComponent)
    {
        // A single fixed key under plain "Audio/".
        return DDPool.SpawnAS("Audio/PlayAudio_满级的声音");
    }

    /// <summary>
    /// 障碍被消失的声音
    /// </summary>
    public static AudioSource SpawnPlayAudio_障碍被消失的声音(this Component aComponent)
    {
        // Same coin flip as the 3D music: Random.Range(0, 2) returns 0 or 1, so each of the two
        // keys is used about half the time. The two keys sit in different folders, "Audio/" and
        // "Audio/New/".
        if (UnityEngine.Random.Range(0, 2) == 0)
        {
            return DDPool.SpawnAS("Audio/PlayAudio_障碍被消失的声音");
        }
        else
        {
            return DDPool.SpawnAS("Audio/New/PlayAudio_障碍碎2的声音");
        }
       
    }
    #endregion

    #region 特效
    /// <summary>
    /// 升级特殊
    /// </summary>
    public static ParticleSystem Spawn升级特殊_LevelUp(this Component aComponent)
    {
        // Every effect in this region goes through SpawnPS with the caller's scene, under
        // "Prefabs/Effect/". The key here contains a space, which must be kept exactly.
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Effect/level up");
    }

    public static ParticleSystem Spawn蘑菇爆炸特效_WeakeningProp(this Component aComponent)
    {
        // The key's file name differs from the method's English suffix, so it is the string, not
        // the name, that must match the prefab.
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Effect/moguxiaoguo");
    }

    /// <summary>
    /// 火箭碰撞到障碍的特效
    /// </summary>
    public static ParticleSystem Spawn火箭碰撞到障碍的特效_yanhuahit(this Component aComponent)
    {
        // The key uses a hyphen (yanhua-hit) while the method name uses none; the string is what
        // DDPool receives.
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Effect/yanhua-hit");
    }

    /// <summary>
    /// 自爆特效
    /// </summary>
    public static ParticleSystem Spawn自爆特效_zibao(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Effect/zibao");
    }

    /// <summary>
    /// 水泡特效
    /// </summary>
    public static ParticleSystem Spawn水泡特效_seaweed_hit(this Component aComponent)
    {
        // Also a hyphenated key (seaweed-hit), unlike the underscore in the method name.
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Effect/seaweed-hit");
    }

    /// <summary>
    /// 闪电散开的特效
    /// </summary>
    public static ParticleSystem Spawn闪电散开的特效_shandianqiusankai(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Effect/shandianqiusankai");
    }

    /// <summary>
    /// 雪球散开的特效
    /// </summary>
    public static ParticleSystem Spawn雪球散开的特效_FrostImpact(this Component aComponent)
    {
        // A fixed key with no variants; each call asks DDPool for one more instance of the same
        // effect.
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Effect/FrostImpact");
    }

    /// <summary>
    /// 获得金币的特效
    /// </summary>
    public static ParticleSystem Spawn获得金币的特效_DashYellow(this Component aComponent)
    {
        // The key asks for PowerupActivateYellow, not DashYellow as the method name suggests; the
        // code always loads the prefab named in the string.
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Effect/PowerupActivateYellow");
    }
    #endregion

    #region 声音
    /// <summary>
    /// 播放升级的声音
    /// </summary>
    public static AudioSource SpawnPlayAudio_升级的声音(this Component aComponent)
    {
        // Every key in this second audio region is under "Audio/New/". Here the file name ends in
        // 升级声音, without the 的 that the method name has.
        return DDPool.SpawnAS("Audio/New/PlayAudio_升级声音");
    }

    /// <summary>
    /// 播放吃到坏的Buff的声音
    /// </summary>
    public static AudioSource SpawnPlayAudio_吃到坏的Buff的声音(this Component aComponent)
    {
        // The bad-buff and good-buff sounds below are two separate keys, so the caller chooses
        // which to play; nothing here looks at the buff.
        return DDPool.SpawnAS("Audio/New/PlayAudio_吃到坏的Buff的声音");
    }

    /// <summary>
    /// 播放吃到好的Buff的声音
    /// </summary>
    public static AudioSource SpawnPlayAudio_吃到好的Buff的声音(this Component aComponent)
    {
        return DDPool.SpawnAS("Audio/New/PlayAudio_吃到好的Buff的声音");
    }

    /// <summary>
    /// 播放购买的声音
    /// </summary>
    public static AudioSource SpawnPlayAudio_购买的声音(this Component aComponent)
    {
        // A single fixed key with no random choice or scene argument.
        return DDPool.SpawnAS("Audio/New/PlayAudio_购买的声音");
    }

    /// <summary>
    /// 播放骨头碰撞的声音
    /// </summary>
    public static AudioSource SpawnPlayAudio_骨头碰撞的声音(this Component aComponent)
    {
        return DDPool.SpawnAS("Audio/New/PlayAudio_骨头碰撞的声音");
    }

    /// <summary>
    /// 海藻炸的声音
    /// </summary>
    public static AudioSource SpawnPlayAudio_海藻炸的声音(this Component aComponent)
    {
        // Explosion sounds for different obstacle kinds each have their own method and key; none
        // of them are chosen here by obstacle type.
        return DDPool.SpawnAS("Audio/New/PlayAudio_海藻炸的声音");
    }

    /// <summary>
    /// 播放花朵碰撞的声音
    /// </summary>
    public static AudioSource SpawnPlayAudio_花朵碰撞的声音(this Component aComponent)
    {
        return DDPool.SpawnAS("Audio/New/PlayAudio_花朵碰撞的声音");
    }

    /// <summary>
    /// 泡泡炸的声音
    /// </summary>
    public static AudioSource SpawnPlayAudio_泡泡炸的声音(this Component aComponent)
    {
        // Returns the AudioSource for this key under "Audio/New/".
        return DDPool.SpawnAS("Audio/New/PlayAudio_泡泡炸的声音");
    }

    /// <summary>
    /// 闪电炸的声音
    /// </summary>
    public static AudioSource SpawnPlayAudio_闪电炸的声音(this Component aComponent)
    {
        return DDPool.SpawnAS("Audio/New/PlayAudio_闪电炸的声音");
    }

    /// <summary>
    /// 播放五角星碰撞的声音
    /// </summary>
    public static AudioSource SpawnPlayAudio_五角星碰撞的声音(this Component aComponent)
    {
        // A single fixed key, spawned with no scene argument.
        return DDPool.SpawnAS("Audio/New/PlayAudio_五角星碰撞的声音");
    }

    /// <summary>
    /// 雪球炸的声音
    /// </summary>
    public static AudioSource SpawnPlayAudio_雪球炸的声音(this Component aComponent)
    {
        return DDPool.SpawnAS("Audio/New/PlayAudio_雪球炸的声音");
    }

    /// <summary>
    /// 烟花炸的声音
    /// </summary>
    public static AudioSource SpawnPlayAudio_烟花炸的声音(this Component aComponent)
    {
        // Like the other explosion sounds here, this is a key lookup with no randomness.
        return DDPool.SpawnAS("Audio/New/PlayAudio_烟花炸的声音");
    }

    /// <summary>
    /// 旋转的声音
    /// </summary>
    public static AudioSource SpawnPlayAudio_旋转的声音(this Component aComponent)
    {
        // Spin and spin-stop are two independent spawns; this file keeps no link between the
        // AudioSource returned here and the one that follows.
        return DDPool.SpawnAS("Audio/New/PlayAudio_旋转的声音");
    }

    /// <summary>
    /// 旋转停止的声音
    /// </summary>
    public static AudioSource SpawnPlayAudio_旋转停止的声音(this Component aComponent)
    {
        // Returns a new AudioSource from DDPool; stopping the earlier spin sound, if needed, is up
        // to the caller, for example through Despawn.
        return DDPool.SpawnAS("Audio/New/PlayAudio_旋转停止的声音");
    }
    #endregion

    #region 子弹皮肤

    /// <summary>
    /// Each numbered skin has three methods: a muzzle flash from "launch/", a projectile from
    /// "Bullet/", and an impact effect from "Explosions/", all under "Prefabs/Bullet/" and all
    /// using the caller's scene. Skins 1 to 6 use the Bullet prefabs in the order Blue, Green,
    /// Pink, Purple, Red, Yellow.
    /// </summary>
    public static ParticleSystem Spawn蛇皮肤1发射子弹的特效_MuzzleFlashBulletBlue(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/launch/MuzzleFlashBulletBlue");
    }
    /// <summary>
    /// The projectile comes back through SpawnGO as a plain GameObject, not a ParticleSystem; the
    /// flash and explosion around it use SpawnPS.
    /// </summary>
    public static GameObject Spawn蛇皮肤1发射子弹_BulletBlue(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Prefabs/Bullet/Bullet/BulletBlue");
    }
    public static ParticleSystem Spawn蛇皮肤1发射子弹的爆炸特效_BulletExplosionBlue(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/Explosions/BulletExplosionBlue");
    }

    public static ParticleSystem Spawn蛇皮肤2发射子弹的特效_MuzzleFlashBulletGreen(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/launch/MuzzleFlashBulletGreen");
    }
    public static GameObject Spawn蛇皮肤2发射子弹_BulletGreen(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Prefabs/Bullet/Bullet/BulletGreen");
    }
    public static ParticleSystem Spawn蛇皮肤2发射子弹的爆炸特效_BulletExplosionGreen(this Component aComponent)
    {
        // The explosion key follows the same pattern as the flash: a folder plus a colour-suffixed
        // prefab name, so adding a skin means adding all three keys.
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/Explosions/BulletExplosionGreen");
    }

    public static ParticleSystem Spawn蛇皮肤3发射子弹的特效_MuzzleFlashBulletPink(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/launch/MuzzleFlashBulletPink");
    }
    public static GameObject Spawn蛇皮肤3发射子弹_BulletPink(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Prefabs/Bullet/Bullet/BulletPink");
    }
    public static ParticleSystem Spawn蛇皮肤3发射子弹的爆炸特效_BulletExplosionPink(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/Explosions/BulletExplosionPink");
    }

    public static ParticleSystem Spawn蛇皮肤4发射子弹的特效_MuzzleFlashBulletPurple(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/launch/MuzzleFlashBulletPurple");
    }
    public static GameObject Spawn蛇皮肤4发射子弹_BulletPurple(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Prefabs/Bullet/Bullet/BulletPurple");
    }
    public static ParticleSystem Spawn蛇皮肤4发射子弹的爆炸特效_BulletExplosionPurple(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/Explosions/BulletExplosionPurple");
    }


    public static ParticleSystem Spawn蛇皮肤5发射子弹的特效_MuzzleFlashBulletRed(this Component aComponent)
    {
        // Skin 5's three keys all end in Red; mixing colours across a skin's three methods would
        // only show up at runtime.
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/launch/MuzzleFlashBulletRed");
    }
    public static GameObject Spawn蛇皮肤5发射子弹_BulletRed(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Prefabs/Bullet/Bullet/BulletRed");
    }
    public static ParticleSystem Spawn蛇皮肤5发射子弹的爆炸特效_BulletExplosionRed(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/Explosions/BulletExplosionRed");
    }

    public static ParticleSystem Spawn蛇皮肤6发射子弹的特效_MuzzleFlashBulletYellow(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/launch/MuzzleFlashBulletYellow");
    }
    public static GameObject Spawn蛇皮肤6发射子弹_BulletYellow(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Prefabs/Bullet/Bullet/BulletYellow");
    }
    public static ParticleSystem Spawn蛇皮肤6发射子弹的爆炸特效_BulletExplosionYellow(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/Explosions/BulletExplosionYellow");
    }


    /// <summary>
    /// Skins 7 to 12 repeat the colour order of skins 1 to 6 but use the Laser prefabs; for
    /// example, skin 7 is LaserBlue where skin 1 is BulletBlue.
    /// </summary>
    public static ParticleSystem Spawn蛇皮肤7发射子弹的特效_MuzzleFlashLaserBlue(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/launch/MuzzleFlashLaserBlue");
    }
    public static GameObject Spawn蛇皮肤7发射子弹_LaserBlue(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Prefabs/Bullet/Bullet/LaserBlue");
    }
    public static ParticleSystem Spawn蛇皮肤7发射子弹的爆炸特效_LaserExplosionBlue(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/Explosions/LaserExplosionBlue");
    }

    public static ParticleSystem Spawn蛇皮肤8发射子弹的特效_MuzzleFlashLaserGreen(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/launch/MuzzleFlashLaserGreen");
    }
    public static GameObject Spawn蛇皮肤8发射子弹_LaserGreen(this Component aComponent)
    {
        // Same structure as every other skin projectile: a GameObject from
        // "Prefabs/Bullet/Bullet/".
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Prefabs/Bullet/Bullet/LaserGreen");
    }
    public static ParticleSystem Spawn蛇皮肤8发射子弹的爆炸特效_LaserExplosionGreen(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/Explosions/LaserExplosionGreen");
    }

    public static ParticleSystem Spawn蛇皮肤9发射子弹的特效_MuzzleFlashLaserPink(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/launch/MuzzleFlashLaserPink");
    }
    public static GameObject Spawn蛇皮肤9发射子弹_LaserPink(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Prefabs/Bullet/Bullet/LaserPink");
    }
    public static ParticleSystem Spawn蛇皮肤9发射子弹的爆炸特效_LaserExplosionPink(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/Explosions/LaserExplosionPink");
    }

    public static ParticleSystem Spawn蛇皮肤10发射子弹的特效_MuzzleFlashLaserPurple(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/launch/MuzzleFlashLaserPurple");
    }
    public static GameObject Spawn蛇皮肤10发射子弹_LaserPurple(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Prefabs/Bullet/Bullet/LaserPurple");
    }
    public static ParticleSystem Spawn蛇皮肤10发射子弹的爆炸特效_LaserExplosionPurple(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/Explosions/LaserExplosionPurple");
    }

    public static ParticleSystem Spawn蛇皮肤11发射子弹的特效_MuzzleFlashLaserRed(this Component aComponent)
    {
        // Returns the muzzle-flash ParticleSystem for skin 11 in the caller's scene.
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/launch/MuzzleFlashLaserRed");
    }
    public static GameObject Spawn蛇皮肤11发射子弹_LaserRed(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Prefabs/Bullet/Bullet/LaserRed");
    }
    public static ParticleSystem Spawn蛇皮肤11发射子弹的爆炸特效_LaserExplosionRed(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/Explosions/LaserExplosionRed");
    }


    public static ParticleSystem Spawn蛇皮肤12发射子弹的特效_MuzzleFlashLaserYellow(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/launch/MuzzleFlashLaserYellow");
    }
    public static GameObject Spawn蛇皮肤12发射子弹_LaserYellow(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Prefabs/Bullet/Bullet/LaserYellow");
    }
    public static ParticleSystem Spawn蛇皮肤12发射子弹的爆炸特效_LaserExplosionYellow(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/Explosions/LaserExplosionYellow");
    }

    /// <summary>
    /// Skin 13 adds Cyan to the Bullet series, and skin 14 adds Cyan to the Laser series, keeping
    /// the same three-method layout.
    /// </summary>
    public static ParticleSystem Spawn蛇皮肤13发射子弹的特效_MuzzleFlashBulletCyan(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/launch/MuzzleFlashBulletCyan");
    }
    public static GameObject Spawn蛇皮肤13发射子弹_BulletCyan(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Prefabs/Bullet/Bullet/BulletCyan");
    }
    public static ParticleSystem Spawn蛇皮肤13发射子弹的爆炸特效_BulletExplosionCyan(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/Explosions/BulletExplosionCyan");
    }

    public static ParticleSystem Spawn蛇皮肤14发射子弹的特效_MuzzleFlashLaserCyan(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/launch/MuzzleFlashLaserCyan");
    }
    public static GameObject Spawn蛇皮肤14发射子弹_LaserCyan(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Prefabs/Bullet/Bullet/LaserCyan");
    }
    public static ParticleSystem Spawn蛇皮肤14发射子弹的爆炸特效_LaserExplosionCyan(this Component aComponent)
    {
        // The last numbered skin's explosion; the golden and violet sets below don't use skin
        // numbers.
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/Explosions/LaserExplosionCyan");
    }


    /// <summary>
    /// 皮肤=黄金，点石成金的子弹的发射特效
    /// </summary>
    public static ParticleSystem Spawn点石成金的子弹的发射特效_IceMuzzleflashGolden(this Component aComponent)
    {
        // The golden set uses the Ice* prefabs, with "Golden" suffixed keys, but keeps the same
        // launch, projectile, explosion layout.
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/launch/IceMuzzleflashGolden");
    }

    /// <summary>
    /// 皮肤=黄金，点石成金的子弹
    /// </summary>
    public static GameObject Spawn点石成金的子弹的特效_IceMissileGolden(this Component aComponent)
    {
        // Despite 特效 in the name, this returns a GameObject through SpawnGO from the "Bullet/"
        // folder, like the numbered projectiles.
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Prefabs/Bullet/Bullet/IceMissileGolden");
    }
    /// <summary>
    /// 皮肤=黄金，点石成金的子弹的爆炸特效_IceExplosionGolden
    /// </summary>
    public static ParticleSystem Spawn点石成金的子弹的爆炸特效_IceExplosionGolden(this Component aComponent)
    {
        // The golden explosion, from the "Explosions/" folder under "Prefabs/Bullet/".
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/Explosions/IceExplosionGolden");
    }

    /// <summary>
    /// 皮肤=紫色，加强火力的子弹的发射特效_IceMuzzleflashViolet
    /// </summary>
    public static ParticleSystem Spawn加强火力的子弹的发射特效_IceMuzzleflashViolet(this Component aComponent)
    {
        // The violet set mirrors the golden one, with each key ending in Violet instead of Golden.
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/launch/IceMuzzleflashViolet");
    }

    /// <summary>
    /// 皮肤=紫色，加强火力的子弹_IceMissileViolet
    /// </summary>
    public static GameObject Spawn加强火力的子弹的特效_IceMissileViolet(this Component aComponent)
    {
        // Like the golden projectile, this is a GameObject from SpawnGO despite the 特效 in its
        // name.
        return DDPool.SpawnGO(aComponent.gameObject.scene, "Prefabs/Bullet/Bullet/IceMissileViolet");
    }
    /// <summary>
    /// 皮肤=紫色，加强火力的子弹的爆炸特效_IceExplosionViolet
    /// </summary>
    public static ParticleSystem Spawn加强火力的子弹的爆炸特效_IceExplosionViolet(this Component aComponent)
    {
        // The violet explosion, spawned through SpawnPS with the caller's scene.
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Bullet/Explosions/IceExplosionViolet");
    }


    /// <summary>
    /// 泡泡炸的特效_paopao
    /// </summary>
    public static ParticleSystem Spawn泡泡炸的特效_paopao(this Component aComponent)
    {
        // Although it sits in the bullet-skin region, this key lies under "Prefabs/Effect/", not
        // "Prefabs/Bullet/", and belongs to no skin set.
        return DDPool.SpawnPS(aComponent.gameObject.scene, "Prefabs/Effect/paopao");
    }
    #endregion


}
