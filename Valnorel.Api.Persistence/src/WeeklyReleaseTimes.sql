CREATE TABLE WeeklyReleaseTimes (
    CollectionId uuid NOT NULL,
    HourOfWeek smallint NOT NULL,
    PRIMARY KEY (CollectionId, HourOfWeek)
);
