/// <summary>
/// UI에서 사용되는 효과음 목록
/// </summary>
public enum UI_SOUND
{
    /// <summary>
    /// Values follow on from BtnPress = 0. Inserting a sound mid-list renumbers every later entry.
    /// </summary>
    BtnPress = 0,
    BtnConfirm,
    BtnNotYet,
    BtnCancel,
    BtnGoFishing,
    BtnPopUp,
    BtnSlide,
    BtnSuccess,
    BtnBuy,
    BtnSell,
    BtnReelEquip,
    BtnSailing,
    BtnGoAqua,
    BtnGoShop,
    ViewScroll,
    LevelUp,
    GoldFalling,
    EarnGold,
    OpenMenu,
    CloseMenu,
    RecordStamp,
    Firework,
    RodOptionAround,
    RodOptionGetOne,
    ExBox,
    KeyFly,
    BoxShake,
    BoxOpen,
    RandomAttr,
    /// <summary>
    /// This equals the number of sounds above it (29). Add new sounds before it so it stays a
    /// count.
    /// </summary>
    UI_SOUND_MAX
};

/// <summary>
/// 타이틀에서 사용되는 효과음 목록
/// </summary>
public enum INTRO_EFFECT_SOUND
{
    /// <summary>
    /// Invalid is -1, which keeps it outside the 0-based range of real sounds.
    /// </summary>
    Invalid = -1,

    Reeling = 0,                // 짧은 시간짜리 reeling
    Impact,                     // 물고기 충돌 사운드
    LureCasting,                // 캐스팅 시 사운드
    LureFallInto,               // 미끼 물에 빠지는 사운드
    RodCasting,                 // 캐스팅 시 사운드
    Hooking,                    // 후킹 마찰음
    FishJump,                   // 물고기 점프
    RodSound01,                 // 낚시 시뮬레이터 효과음1

    /// <summary>
    /// This is 8, the number of intro sounds. New entries go above it.
    /// </summary>
    EFFECT_SOUND_MAX
};

/// <summary>
/// 게임에서 사용되는 효과음 목록
/// </summary>
public enum INGAME_EFFECT_SOUND
{
    /// <summary>
    /// As in the intro list, Invalid is -1 and real sounds start at 0.
    /// </summary>
    Invalid = -1,

    DecEnergy = 0,              // 에너지가 줄어들 때
    HitGageSuccess,             // 게이지 히트 성공
    HitGageFail,                // 게이지 히트 실패
    NormalHit,                  // 파이팅 중 낙싯바 위치 히트
    SpecialBossHit,             // 파이팅 중 낙싯바 히트 (보스 어종)
    FightingFailBG,             // 파이팅 실패 시 배경효과
    Nice,                       // 낙싯바 히트 "Nice"
    Perfect,                    // 낙싯바 히트 "Perfect"
    Slash,                      // 극 낚시 히트 효과
    TensionWarning,             // 텐션 위험 경고(High에서)
    LandingFish001,             // 물고기 잡기 성공
    FlashBang,                  // 한방이라는 소리 발생
    Counting,                   // 파이팅 중 치는 횟수 Counting 알림
    OverTensionGage,            // 파이팅 중 텐션이 꽉 차는 소리
    TouchFish,                  // 물고기 만지기
    BigNumber,                  // 빅넘버
    UnderWater,                 // 파이팅 전과 같은 미끼 물에 빠지는 사운드
    Excellent01,                // 보스가 아닌 물고기 Perfect 히트 (Time Count)
    Excellent02,                // 보스가 아닌 물고기 Perfect 히트 (Quick! Quick!)
    Excellent03,                // 보스가 아닌 물고기 Perfect 히트 (Wow! Wow!)
    Excellent04,                // 보스가 아닌 물고기 Perfect 히트 (Stick Hit)
    Excellent05,                // 보스가 아닌 물고기 Perfect 히트 (Just The Combo)
    Reeling,                    // 낚싯바에서 사용되는 reeling
    ResultMark,                 // 도감 등록 마크 및 대어 캐치 마크
    FishStamp,                  // 어종 이미지 찍는 마크
    /// <summary>
    /// These share names with INTRO_EFFECT_SOUND but not values: LureCasting is 25 here and 2
    /// there. Map between the two enums by name, never by casting.
    /// </summary>
    LureCasting,                // 캐스팅 시 사운드
    LureFallInto,               // 미끼 물에 빠지는 사운드
    RodCasting,                 // 캐스팅 시 사운드
    Hooking,                    // 후킹 마찰음
    FishJump,                   // 물고기 점프
    FishDive,                   // 물고기 점프 후 수면으로 들어갈 때
    FishSplash,                 // 물고기 점프 후 수면으로 들어갈 때
    CameraZoomIn,               // 카메라 줌인 시
    LineSnapped,                // 줄 끊김
    RodSound01,                 // 낚시 시뮬레이터 효과음 1
    RodSound02,                 // 낚시 시뮬레이터 효과음 2
    ReelReleasing,              // 낚싯바에서 사용되는 reeling(Long Performance, Releasing 후)
    JerkOK,						// 제 스킬 예리한 낚싯대 성공 효과음
    Thunder01,                  // 폭포에 들어갈 때 천둥번개 소리 (Long 어종 전용)
    RecordStamp,				// 도감 등록 (이펙트 구분)
    LandingResult,				// 물고기 잡기 성공
	AddAquarium,				// 수족관에 넣기
	LandingResultBig,				// 대물고기 잡기 성공
    FishStruggling,             // 파이팅 후 발버둥 소리
    CountLength,                // 길이/무게 카운트
	LandingNamed,               // 네임드 잡기 성공
    TextEffect01,               // FEVER! 나타날 때
    TextEffect03,               // FEVER TIME! 천천히 출력
    RouletteSpin,               // 룰렛 스핀 하면서 상자 돌아갈때
    LightEffect,                // 피버 시 번쩍이는 이펙트 (수족관 획득 피버 효과)
    Fishing_FEVER,              // 조행 보너스 낙싯바 "FEVER" 텍스트 출력 시
                

    /// <summary>
    /// This is 51, the number of in-game sounds. New entries go above it.
    /// </summary>
    EFFECT_SOUND_MAX
};

public enum GACHA_EFFECT_SOUND
{
    Invalid = -1,

    Turn = 0,                   // 회전하는 효과음
    Open,
    ShakeBox,
    Shine,

    /// <summary>
    /// This is 4, one past Shine.
    /// </summary>
    EFFECT_SOUND_MAX
}
