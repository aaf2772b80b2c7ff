namespace MasterDataTable
{
    /// <summary>
    /// What a reward gives; the numbers are the reward_type_id the server and the reward texts use.
    /// </summary>
    public enum CommonRewardType
    {
        unit = 1,
        supply = 2,
        gear = 3,
        money = 4,
        unit_exp = 5,
        player_exp = 6,
        max_unit = 7,
        max_item = 8,
        peculiar = 9,
        coin = 10,
        recover = 11,
        gear_experience_point = 12,
        gear_training_point = 13,
        medal = 14,
        friend_point = 15,
        deck = 16,
        battle_medal = 17,
    }
}
