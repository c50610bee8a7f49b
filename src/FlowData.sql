-- 超声波流量计读数表: 时间和十个测量值, 列的次序即 Y_axis_lables 的次序
CREATE TABLE FlowData (
    Time datetime NOT NULL,
    Flow_rate float NULL,
    Flow_velocity float NULL,
    Net_totalizer float NULL,
    Positive_totalizer float NULL,
    Negative_totalizer float NULL,
    Energy_rate float NULL,
    Heat_total float NULL,
    Cool_total float NULL,
    CH1_temperature float NULL,
    CH2_temperature float NULL
);
