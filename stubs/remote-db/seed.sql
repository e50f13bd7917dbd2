-- Sample data for the central database stand-in (see schema.sql): one dealer with terms, one store,
-- one user whose user name is an e-mail, a small catalogue that gives every Copy* method in
-- Persistence/ rows to copy (store 1's price overrides included), and four recent jobs for the
-- store. Image paths name files under stubs/ftp/images.files.example/catalog/. Job dates are
-- relative to the moment the seed is loaded, so the jobs fall inside the listing's six months.
-- dor_xml holds each door as DoorXmlSerializer.ToXml writes it, URL-encoded as InsertJob stores it;
-- its Date element is filled in from the job's date when the seed is loaded.

SET NAMES utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Dealer, store, user
-- ---------------------------------------------------------------------------------------------

INSERT INTO dealership (dlr_id, dlr_name, dlr_terms) VALUES
(1, 'Valley Door & Trim', 'Quotes are valid for 30 days. A 50% deposit is due when the order is signed; the balance is due on completion of installation. Custom and special-order doors cannot be returned once ordered. Paint colours are matched to samples and may vary slightly between batches.');

INSERT INTO store (sto_id, sto_dealership_id, sto_number, sto_address, sto_address2, sto_city, sto_state, sto_zip, sto_email, sto_phone, sto_contractor_number) VALUES
(1, 1, '0412', '1450 Harbor Blvd', 'Suite 200', 'Sacramento', 'CA', '95814', 'store0412@example.com', '916-555-0142', 'CSLB 1045721');

INSERT INTO `user` (usr_id, usr_store_id, usr_user_name) VALUES
(1, 1, 'measurer@example.com');

INSERT INTO campaign_category (id, name, has_children) VALUES
(1, 'Home Show', 0),
(2, 'DrataVia', 0),
(3, 'Referral', 1);

INSERT INTO measure_device (mde_serial_number, mde_coefficients, mde_top_width_adj, mde_middle_width_adj, mde_bottom_width_adj, mde_left_height_adj, mde_middle_height_adj, mde_right_height_adj) VALUES
('PX-100384', '1.0002,-0.0004,0.0000', 0.0625, 0.03125, 0.0625, 0.125, 0.09375, 0.125);

-- ---------------------------------------------------------------------------------------------
-- Families, styles (store 1 has four of the five), cores
-- ---------------------------------------------------------------------------------------------

INSERT INTO opt_door_family (odf_id, odf_name, odf_is_glass, odf_is_exterior, odf_display_order, odf_deleted) VALUES
(1, 'Interior Molded', 0, 0, 1, 0),
(2, 'Interior Solid Wood', 0, 0, 2, 0),
(3, 'Entry Fiberglass', 1, 1, 3, 0);

INSERT INTO opt_door_style (dos_id, dos_name, dos_description, dos_code, dos_cropped_knockout_image_path, dos_cropped_beauty_image_path, dos_price,
    dos_under_tolerance, dos_over_tolerance, dos_height_under_tolerance, dos_height_over_tolerance, dos_display_order, dos_danger_widths, dos_warning_widths, dos_milling_center_id, dos_deleted) VALUES
(1, '2 Panel Square', 'Molded two panel, square top', 'MD-2PS', 'styles/knockout/2-panel-square.png', 'styles/beauty/2-panel-square.png', 95.00, 0.250, 0.125, 0.500, 0.250, 1, NULL, NULL, 1, 0),
(2, '6 Panel Colonist', 'Molded six panel, textured', 'MD-6PC', 'styles/knockout/6 Panel Colonist.png', 'styles/beauty/6 Panel Colonist.png', 105.00, 0.250, 0.125, 0.500, 0.250, 2, NULL, '26', 1, 0),
(3, 'Shaker 1 Panel', 'Solid wood shaker, one flat panel', 'TS-SH1', 'styles/knockout/shaker-1-panel.png', 'styles/beauty/shaker-1-panel.png', 260.00, 0.125, 0.125, 0.250, 0.125, 3, '18,20', '22', 2, 0),
(4, 'Craftsman 3 Lite', 'Fiberglass entry, three lites over panel', 'FG-CR3', 'styles/knockout/craftsman-3-lite.png', 'styles/beauty/craftsman-3-lite.png', 640.00, 0.125, 0.125, 0.250, 0.125, 4, NULL, NULL, 1, 0),
(5, 'Flush Lauan', 'Flush hardboard, lauan face', 'MD-FL', 'styles/knockout/flush-lauan.png', 'styles/beauty/flush-lauan.png', 60.00, 0.250, 0.125, 0.500, 0.250, 5, NULL, NULL, 1, 0);

INSERT INTO opt_door_style_override (dso_style_id, dso_store_id, dso_is_available, dso_price) VALUES
(1, 1, 1, 89.00),
(2, 1, 1, 0),
(3, 1, 1, 245.00),
(4, 1, 1, 0),
(5, 1, 0, 0);

INSERT INTO opt_door_style_family_assoc (stf_style_id, stf_family_id) VALUES
(1, 1),
(2, 1),
(3, 2),
(4, 3),
(5, 1);

INSERT INTO opt_door_core (odc_id, odc_name, odc_description, odc_code, odc_price, odc_display_order, odc_deleted) VALUES
(1, 'Hollow+Core', 'Hollow honeycomb core', 'HC', 0.00, 1, 0),
(2, 'Solid+Core', 'Solid particleboard core', 'SC', 45.00, 2, 0);

INSERT INTO opt_door_core_override (dco_store_id, dco_core_id, dco_price) VALUES
(1, 2, 40.00);

INSERT INTO opt_door_core_family_assoc (dcf_family_id, dcf_core_id) VALUES
(1, 1),
(1, 2),
(2, 2),
(3, 2);

INSERT INTO opt_door_installation_cost (odi_id, odi_cost) VALUES
(1, 85.00);

-- ---------------------------------------------------------------------------------------------
-- Sizes: heights and thicknesses per core, widths, and the sizes each style comes in
-- ---------------------------------------------------------------------------------------------

INSERT INTO opt_door_height_thickness (dht_id, dht_height, dht_thickness, dht_deleted) VALUES
(1, 80, 1.375, 0),
(2, 80, 1.75, 0),
(3, 84, 1.375, 0),
(4, 96, 1.75, 0),
(5, 79.5, 1.75, 0);

INSERT INTO opt_door_core_height_thickness_assoc (cht_id, cht_core_id, cht_height_thickness_id) VALUES
(1, 1, 1),
(2, 1, 3),
(3, 2, 1),
(4, 2, 2),
(5, 2, 4),
(6, 2, 5);

INSERT INTO opt_door_width (dwi_id, dwi_width, dwi_deleted) VALUES
(1, 24, 0),
(2, 28, 0),
(3, 30, 0),
(4, 32, 0),
(5, 36, 0);

INSERT INTO opt_door_size (dsz_id, dsz_core_height_thickness_association_id, dsz_style_id, dsz_price) VALUES
(1, 1, 1, 0.00),
(2, 2, 1, 25.00),
(3, 3, 1, 40.00),
(4, 3, 2, 40.00),
(5, 1, 2, 0.00),
(6, 4, 3, 0.00),
(7, 5, 3, 85.00),
(8, 6, 4, 0.00);

INSERT INTO opt_door_size_width_assoc (dsw_opt_door_size_id, dsw_width_id) VALUES
(1, 1), (1, 2), (1, 3), (1, 4), (1, 5),
(2, 3), (2, 4), (2, 5),
(3, 1), (3, 2), (3, 3), (3, 4), (3, 5),
(4, 1), (4, 2), (4, 3), (4, 4),
(5, 1), (5, 2), (5, 3), (5, 4), (5, 5),
(6, 3), (6, 4), (6, 5),
(7, 4), (7, 5),
(8, 5);

INSERT INTO jeld_wen_height_constraints (id, style_id, height, lock_rail_top, lock_rail_bottom) VALUES
(1, 3, 80, 41.5, 33.25),
(2, 3, 96, 49.5, 41.25);

INSERT INTO jeld_wen_width_constraints (id, style_id, width, stile_width) VALUES
(1, 3, 30, 4.5),
(2, 3, 36, 4.75);

INSERT INTO obrevex_door_oversizes (id, door_style_id, door_core_id, height, width, height_oversize, width_oversize) VALUES
(1, 4, 2, 80, 36, 0.5, 0.25);

-- ---------------------------------------------------------------------------------------------
-- Paints, textures, glass, stickings, panels
-- ---------------------------------------------------------------------------------------------

INSERT INTO opt_door_paint (dop_id, dop_name, dop_description, dop_code, dop_small_image_path, dop_price, dop_is_entry, dop_second_paint_upcharge, dop_deleted) VALUES
(1, 'Primed White', 'Factory primer only', 'PW', 'paints/primed-white.png', 0.00, 0, 0.00, 0),
(2, 'Bright White', 'Semi-gloss bright white', 'BW', 'paints/bright-white.png', 35.00, 0, 20.00, 0),
(3, 'Mocha', 'Exterior stain, mocha', 'MO', 'paints/mocha.png', 55.00, 1, 25.00, 0),
(4, 'Sage', 'Discontinued colour', 'SG', 'paints/sage.png', 35.00, 0, 20.00, 1);

INSERT INTO opt_door_paint_override (dpo_store_id, dpo_paint_id, dpo_price) VALUES
(1, 2, 30.00);

INSERT INTO opt_door_paint_family_assoc (dpf_family_id, dpf_paint_id) VALUES
(1, 1),
(1, 2),
(2, 1),
(2, 2),
(3, 2),
(3, 3);

INSERT INTO opt_door_texture (id, name, is_deleted) VALUES
(1, 'Smooth', 0),
(2, 'Woodgrain', 0);

INSERT INTO opt_door_paint_texture_assoc (id, paint_id, texture_id) VALUES
(1, 2, 1),
(2, 3, 1),
(3, 3, 2);

INSERT INTO opt_door_style_texture_assoc (id, style_id, texture_id) VALUES
(1, 4, 1),
(2, 4, 2);

INSERT INTO opt_door_glass_insert (id, name, price, has_side, is_deleted) VALUES
(1, 'Clear Low-E', 0.00, 0, 0),
(2, 'Rain Glass', 65.00, 1, 0);

INSERT INTO opt_door_style_glass_insert_assoc (dsg_style_id, dsg_glass_insert_id) VALUES
(4, 1),
(4, 2);

INSERT INTO opt_door_sticking (id, name, description, price, deleted) VALUES
(1, 'Ogee', 'Ogee profile', 15.00, 0),
(2, 'Square', 'Square profile', 0.00, 0);

INSERT INTO opt_door_style_sticking_assoc (style_id, sticking_id) VALUES
(3, 1),
(3, 2);

INSERT INTO opt_door_panel (id, name, description, price, deleted) VALUES
(1, 'Flat Panel', 'Flat recessed panel', 0.00, 0),
(2, 'Raised Panel', 'Raised bevelled panel', 20.00, 0);

INSERT INTO opt_door_style_panel_assoc (style_id, panel_id) VALUES
(3, 1),
(3, 2);

-- ---------------------------------------------------------------------------------------------
-- Systems
-- ---------------------------------------------------------------------------------------------

INSERT INTO opt_door_system (ods_id, ods_name, ods_description, ods_price, ods_multiplier, ods_display_order, ods_deleted) VALUES
(1, 'Single Swing', 'One slab, hinged', 0.00, 1, 1, 0),
(2, 'Double Swing', 'Pair of slabs, hinged', 60.00, 2, 2, 0),
(3, 'Single Prehung', 'One slab hung in a jamb', 120.00, 1, 3, 0),
(4, '2-Door Bypass', 'Two sliding closet doors', 75.00, 2, 4, 0);

INSERT INTO opt_door_system_override (oso_store_id, oso_system_id, oso_price) VALUES
(1, 3, 110.00);

INSERT INTO opt_door_style_system_assoc (sts_style_id, sts_system_id, sts_min_height) VALUES
(1, 1, NULL),
(1, 2, NULL),
(1, 3, NULL),
(1, 4, NULL),
(2, 1, NULL),
(2, 2, NULL),
(2, 3, NULL),
(3, 1, 80.000),
(3, 2, 80.000),
(4, 3, 79.500);

-- ---------------------------------------------------------------------------------------------
-- Hardware: types, items (hinge names follow the hinge lookups), finishes, functions, rosettes
-- ---------------------------------------------------------------------------------------------

INSERT INTO opt_door_hardware_type (id, name, sort, is_main_hardware) VALUES
(1, 'Lockset', 1, 1),
(2, 'Door Stop', 5, 0),
(4, 'Standard Hinge', 3, 0),
(5, 'Spring Hinge', 4, 0),
(9, 'Entry Lockset', 2, 1),
(10, 'Bypass Pull', 2, 1),
(30, 'Prehung Hinge', 3, 0);

INSERT INTO opt_door_system_hardware_type_assoc (id, system_id, hardware_type_id) VALUES
(1, 1, 1),
(2, 1, 2),
(3, 1, 4),
(4, 1, 5),
(5, 2, 1),
(6, 2, 2),
(7, 2, 4),
(8, 3, 1),
(9, 3, 9),
(10, 3, 2),
(11, 3, 30),
(12, 4, 2),
(13, 4, 10);

INSERT INTO opt_door_hardware (id, name, description, product_code, price, type_id, size, hardwareFunction, cropped_large_image_path, cropped_small_image_path, display_order, has_handing, company_id, is_deleted) VALUES
(1, 'Tubular Lever', 'Tubular lever set', 'LV-100', 38.00, 1, 0, 'Passage', 'hardware/large/Tubular Lever.png', 'hardware/small/Tubular Lever.png', 1, 1, 0, 0),
(2, 'Round Knob', 'Round knob set', 'KN-200', 24.00, 1, 0, 'Passage', 'hardware/large/round-knob.png', 'hardware/small/round-knob.png', 2, 0, 0, 0),
(3, 'Entry Handleset', 'Handleset with deadbolt', 'HS-300', 185.00, 9, 0, 'Keyed Entry', 'hardware/large/entry-handleset.png', 'hardware/small/entry-handleset.png', 1, 1, 0, 0),
(4, '3.5" Standard Hinge', 'Butt hinge, 3-1/2 in, 5/8 radius', 'HG-35', 4.50, 4, 3.5, '', 'hardware/large/hinge-3.5.png', 'hardware/small/hinge-3.5.png', 1, NULL, 0, 0),
(5, '4" Standard Hinge', 'Butt hinge, 4 in, 5/8 radius', 'HG-40', 6.00, 4, 4, '', 'hardware/large/hinge-4.png', 'hardware/small/hinge-4.png', 2, NULL, 0, 0),
(6, '3.5" Standard Hinge - Spring', 'Self-closing spring hinge, 3-1/2 in', 'HG-35S', 14.00, 5, 3.5, '', 'hardware/large/hinge-3.5-spring.png', 'hardware/small/hinge-3.5-spring.png', 1, NULL, 0, 0),
(7, '3.5" Hinge', 'Prehung butt hinge, 3-1/2 in', 'HG-35P', 5.25, 30, 3.5, '', 'hardware/large/hinge-3.5-prehung.png', 'hardware/small/hinge-3.5-prehung.png', 1, NULL, 0, 0),
(8, 'Wall Stop', 'Concave wall stop', 'ST-10', 6.50, 2, 0, '', 'hardware/large/wall-stop.png', 'hardware/small/wall-stop.png', 1, 0, 0, 0),
(9, 'Dealer Special Lever', 'Another company''s lever', 'LV-900', 52.00, 1, 0, 'Passage', 'hardware/large/dealer-special-lever.png', 'hardware/small/dealer-special-lever.png', 3, 1, 7, 0),
(10, 'Round Pull', 'Recessed round pull for sliding doors', 'PL-20', 8.00, 10, 0, '', 'hardware/large/round-pull.png', 'hardware/small/round-pull.png', 1, 0, 0, 0);

INSERT INTO opt_door_hardware_override (dho_store_id, dho_hardware_id, dho_price) VALUES
(1, 1, 35.00);

INSERT INTO opt_door_hardware_finish (id, matching_finish_id, additional_matching_finish_id, name, price, company_id, is_deleted) VALUES
(85, 85, NULL, 'Oil Rubbed Bronze', 6.00, 0, 0),
(86, 86, NULL, 'Polished Brass', 4.00, 0, 0),
(87, 87, 87, 'Satin Nickel', 0.00, 0, 0);

INSERT INTO opt_door_hardware_finish_override (dfo_store_id, dfo_hardware_finish_id, dfo_price) VALUES
(1, 85, 5.00);

INSERT INTO opt_door_hardware_finish_assoc (hardware_id, finish_id) VALUES
(1, 85), (1, 86), (1, 87),
(2, 86), (2, 87),
(3, 85), (3, 87),
(4, 85), (4, 86), (4, 87),
(5, 85), (5, 86), (5, 87),
(6, 87),
(7, 85), (7, 87),
(8, 87),
(9, 87),
(10, 85), (10, 87);

INSERT INTO opt_door_hardware_function (id, name) VALUES
(1, 'Passage'),
(2, 'Privacy'),
(3, 'Dummy'),
(4, 'Keyed Entry');

INSERT INTO opt_door_hardware_function_assoc (hardware_id, function_id, price) VALUES
(1, 1, 0.00),
(1, 2, 4.00),
(1, 3, 0.00),
(2, 1, 0.00),
(2, 2, 3.00),
(3, 4, 0.00);

INSERT INTO opt_door_hardware_rosette (id, name, is_deleted) VALUES
(1, 'Round Rose', 0),
(2, 'Square Rose', 0),
(3, 'Oval Rose', 1);

INSERT INTO opt_door_hardware_rosette_assoc (id, hardware_id, rosette_id) VALUES
(1, 1, 1),
(2, 1, 2),
(3, 2, 1);

-- ---------------------------------------------------------------------------------------------
-- Taxes (rates in percent)
-- ---------------------------------------------------------------------------------------------

INSERT INTO tax_application (txp_id, txp_store_id, txp_tax_door, txp_tax_hardware, txp_tax_install) VALUES
(1, 1, 1, 1, 0);

INSERT INTO taxes (tax_id, tax_zip, tax_rate, tax_state, tax_county, tax_city) VALUES
(1, '95814', 8.75, 'CA', 'Sacramento', 'Sacramento'),
(2, '95816', 8.75, 'CA', 'Sacramento', 'Sacramento'),
(3, '95818', 8.75, 'CA', 'Sacramento', 'Sacramento'),
(4, '95758', 8.75, 'CA', 'Sacramento', 'Elk Grove'),
(5, '95616', 8.25, 'CA', 'Yolo', 'Davis'),
(6, '89501', 8.265, 'NV', 'Washoe', 'Reno');

-- ---------------------------------------------------------------------------------------------
-- Jobs for store 1, created by the user above; each has its job-created (1) and quote-uploaded
-- (3) dates. Job 1 has three doors.
-- ---------------------------------------------------------------------------------------------

INSERT INTO job (job_id, job_number, job_customer_first_name, job_customer_last_name, job_customer_address, job_customer_address2, job_customer_city,
    job_customer_state, job_customer_zip, job_customer_phone, job_customer_email, job_customer_notes, job_measurer_user_id, job_sales_user_id, job_status_id,
    job_sales_status_id, job_sales_notes, job_hardware_notes, job_install_notes, job_production_notes, job_discount_amount, job_deposit_amount,
    job_additional_items_text, job_additional_items_amount, job_store_id, job_can_invoice, job_customer_signed, job_campaign_category_id, job_is_deleted) VALUES
(1, '10231', 'Ana', 'Ramirez', '2216 Alder St', '', 'Sacramento', 'CA', '95816', '916-555-0187', 'ana.ramirez@example.com', 'Gate code 4411', 1, 1, 1,
    2, 'Wants all interior doors replaced by spring', NULL, NULL, NULL, 0.00, 0.00, NULL, 0.00, 1, 1, 0, 1, 0),
(2, '10244', 'Thomas', 'Nguyen', '88 Fairway Ct', '', 'Elk Grove', 'CA', '95758', '916-555-0133', 't.nguyen@example.com', NULL, 1, 1, 2,
    3, NULL, 'Keep existing deadbolt key', 'Remove old storm door', NULL, 50.00, 300.00, 'Haul away old door', 45.00, 1, 1, 1, 3, 0),
(3, '10198', 'Margaret', 'Olsen', '519 Cedar Ave', 'Unit B', 'Davis', 'CA', '95616', '530-555-0119', 'molsen@example.com', NULL, 1, 1, 1,
    1, NULL, NULL, NULL, 'Shaker pair is paint grade', 0.00, 0.00, NULL, 0.00, 1, 1, 0, 2, 0),
(4, '10260', 'Kevin', 'Brooks', '4012 Riverside Blvd', '', 'Sacramento', 'CA', '95818', '916-555-0164', 'kbrooks@example.com', NULL, 1, 1, 8,
    6, NULL, NULL, NULL, NULL, 0.00, 0.00, NULL, 0.00, 1, 1, 0, NULL, 0);

INSERT INTO `date` (dat_title, dat_start, dat_end, dat_is_all_day, dat_usr_id, dat_dtt_id, dat_job_id) VALUES
('Ramirez Job created', DATE_SUB(NOW(), INTERVAL 12 DAY), DATE_SUB(NOW(), INTERVAL 12 DAY), 0, 1, 1, 1),
('Ramirez Quote Uploaded', DATE_SUB(NOW(), INTERVAL 12 DAY), DATE_SUB(NOW(), INTERVAL 12 DAY), 0, 1, 3, 1),
('Nguyen Job created', DATE_SUB(NOW(), INTERVAL 40 DAY), DATE_SUB(NOW(), INTERVAL 40 DAY), 0, 1, 1, 2),
('Nguyen Quote Uploaded', DATE_SUB(NOW(), INTERVAL 40 DAY), DATE_SUB(NOW(), INTERVAL 40 DAY), 0, 1, 3, 2),
('Olsen Job created', DATE_SUB(NOW(), INTERVAL 95 DAY), DATE_SUB(NOW(), INTERVAL 95 DAY), 0, 1, 1, 3),
('Olsen Quote Uploaded', DATE_SUB(NOW(), INTERVAL 95 DAY), DATE_SUB(NOW(), INTERVAL 95 DAY), 0, 1, 3, 3),
('Brooks Job created', DATE_SUB(NOW(), INTERVAL 3 DAY), DATE_SUB(NOW(), INTERVAL 3 DAY), 0, 1, 1, 4),
('Brooks Quote Uploaded', DATE_SUB(NOW(), INTERVAL 3 DAY), DATE_SUB(NOW(), INTERVAL 3 DAY), 0, 1, 3, 4);

INSERT INTO door (dor_id, dor_job_id, dor_number, dor_room, dor_width, dor_height, dor_thickness, dor_customer_notes, dor_install_notes, dor_production_notes, dor_hardware_notes,
    dor_style_id, dor_paint_id, dor_core_id, dor_family_id, dor_system_id, dor_main_hardware_id, dor_main_hardware_finish_id, dor_main_hardware_function_id, dor_hardware_rosette_id,
    dor_insert_id, dor_xml, dor_swing, dor_style_price, dor_core_price, dor_system_price, dor_paint_price, dor_hardware_price, dor_hardware_finish_price,
    dor_main_hardware_function_price, dor_labor_price, dor_hardware_total, dor_total_price, dor_size_id, dor_size_price, dor_size_apply_price, dor_insert_price,
    dor_hardware_handing_id, dor_system_multiplier, dor_second_paint_upcharge, dor_mirror_side, dor_is_deleted) VALUES
(1, 1, '1', 'Master', 30, 80, 1.375, 'Match existing trim', NULL, NULL, NULL,
    1, 2, 1, 1, 1, 1, 87, 1, 1, NULL,
    REPLACE('%3cItem%3e%09%3cJobID+Value%3d%221%22+%2f%3e%0d%0a%09%3cCustomer+Value%3d%22Ramirez%2cAna%22+%2f%3e%0d%0a%09%3cDate+Value%3d%22DOORDATE%22+%2f%3e%0d%0a%09%3cInvoiceNumber+Value%3d%2210231%22+%2f%3e%0d%0a%09%3cContactInfo+Value%3d%22Measurer%22+%2f%3e%0d%0a%09%3cStoreNumber+Value%3d%221%22+%2f%3e%0d%0a%09%3cIsMeasureValid+Value%3d%22False%22+%2f%3e%0d%0a%09%3cPhone+Value%3d%22916-555-0187%22+%2f%3e%0d%0a%09%3cStreet+Value%3d%222216+Alder+St%22+%2f%3e%0d%0a%09%3cStreet2+Value%3d%22%22+%2f%3e%0d%0a%09%3cCity+Value%3d%22Sacramento%22+%2f%3e%0d%0a%09%3cZip+Value%3d%2295816%22+%2f%3e%0d%0a%09%3cState+Value%3d%22CA%22+%2f%3e%0d%0a%09%3cEmail+Value%3d%22ana.ramirez%40example.com%22+%2f%3e%0d%0a%09%3cRoomLocation+Value%3d%22Master%22+%2f%3e%0d%0a%09%3cOpeningNumber+Value%3d%221%22+%2f%3e%0d%0a%09%3cLocksetBoring+Value%3d%22Standard%22+%2f%3e%0d%0a%09%3cDoorStyle+Value%3d%222+Panel+Square%22+%2f%3e%0d%0a%09%3cBackset+Value%3d%222.375%22+%2f%3e%0d%0a%09%3cHingesPerDoor+Value%3d%223%22+%2f%3e%0d%0a%09%3cShorten+Value%3d%220.625%22+%2f%3e%0d%0a%09%3cHingeSize+Value%3d%223.5%22+%2f%3e%0d%0a%09%3cReveal+Value%3d%22Standard%22+%2f%3e%0d%0a%09%3cDoorSystem+Value%3d%22Single+Swing%22+%2f%3e%0d%0a%09%3cSwing+Value%3d%22Left%22+%2f%3e%0d%0a%09%3cHingeRadius+Value%3d%225%2f8%22+%2f%3e%0d%0a%09%3cWidth+Value%3d%2230%22+%2f%3e%0d%0a%09%3cLength+Value%3d%2280%22+%2f%3e%0d%0a%09%3cPocketLatchLocation+Value%3d%220%22+%2f%3e%0d%0a%09%3cThickness+Value%3d%221.375%22+%2f%3e%0d%0a%09%3cFamily+Value%3d%22Interior+Molded%22+%2f%3e%0d%0a%09%3cPaint+Value%3d%22Bright+White%22+%2f%3e%0d%0a%09%3cHandleBackset+Value%3d%222.375%22+%2f%3e%0d%0a%09%3cNotes+Value%3d%22Match+existing+trim%22+%2f%3e%0d%0a%09%3cExtraInfo+Value%3d%221%22+%2f%3e%0d%0a%09%3cPrice+Value%3d%22119.00%22+%2f%3e%0d%0a%09%3cHardwarePrice+Value%3d%2239.50%22+%2f%3e%0d%0a%09%3cLaborPrice+Value%3d%2285.00%22+%2f%3e%0d%0a%09%3cPriceOverride+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardwarePriceOverride+Value%3d%220%22+%2f%3e%0d%0a%09%3cStylePrice+Value%3d%2289.00%22+%2f%3e%0d%0a%09%3cCorePrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cPaintPrice+Value%3d%2230.00%22+%2f%3e%0d%0a%09%3cSystemPrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cSizePrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cApplySizePrice+Value%3d%221%22+%2f%3e%0d%0a%09%3cGlassInsertPrice+Value%3d%220%22+%2f%3e%0d%0a%09%3cMainHardwarePrice+Value%3d%2235.00%22+%2f%3e%0d%0a%09%3cMainHardwareFinishPrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cMainHardwareFunctionPrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cStickingPrice+Value%3d%220%22+%2f%3e%0d%0a%09%3cPanelPrice+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardware+Value%3d%22Tubular+Lever%22+%2f%3e%0d%0a%09%3cHardwareFinish+Value%3d%22Satin+Nickel%22+%2f%3e%0d%0a%09%3cHardwareFunction+Value%3d%22Passage%22+%2f%3e%0d%0a%09%3cHardwareRosette+Value%3d%22Round+Rose%22+%2f%3e%0d%0a%09%3cCore+Value%3d%22Hollow+Core%22+%2f%3e%0d%0a%09%3cStyleID+Value%3d%221%22+%2f%3e%0d%0a%09%3cPaintID+Value%3d%222%22+%2f%3e%0d%0a%09%3cCoreID+Value%3d%221%22+%2f%3e%0d%0a%09%3cSystemID+Value%3d%221%22+%2f%3e%0d%0a%09%3cFamilyID+Value%3d%221%22+%2f%3e%0d%0a%09%3cSizeID+Value%3d%221%22+%2f%3e%0d%0a%09%3cGlassInsertID+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardwareID+Value%3d%221%22+%2f%3e%0d%0a%09%3cHardwareFinishID+Value%3d%2287%22+%2f%3e%0d%0a%09%3cHardwareFunctionID+Value%3d%221%22+%2f%3e%0d%0a%09%3cHardwareHandingID+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardwareRosetteID+Value%3d%221%22+%2f%3e%0d%0a%09%3cStickingID+Value%3d%220%22+%2f%3e%0d%0a%09%3cPanelID+Value%3d%220%22+%2f%3e%0d%0a%09%3cHingesMatchLockset+Value%3d%221%22+%2f%3e%0d%0a%09%3cFlushBolt+Value%3d%220%22+%2f%3e%0d%0a%09%3cUseMinShorten+Value%3d%220%22+%2f%3e%0d%0a%09%3cIsOverride+Value%3d%220%22+%2f%3e%0d%0a%09%3cBallCatches+Value%3d%220%22+%2f%3e%0d%0a%3cExtraHardware%3e%09%3cHardware+Name%3d%223.5%26quot%3b+Standard+Hinge%22+Type%3d%22Standard+Hinge%22+HardwareID%3d%224%22+HardwarePrice%3d%224.50%22+Finish%3d%22Satin+Nickel%22+FinishID%3d%2287%22+FinishPrice%3d%220.00%22+Function%3d%22%22+FunctionID%3d%220%22+FunctionPrice%3d%220%22+RosetteID%3d%220%22+RosetteName%3d%22%22+HandingID%3d%220%22+AddedAutomatically%3d%22True%22+%2f%3e%0d%0a%3c%2fExtraHardware%3e%3c%2fItem%3e', 'DOORDATE', DATE_FORMAT(DATE_SUB(NOW(), INTERVAL 12 DAY), '%c%%2f%e%%2f%Y')),
    'Left', 89.00, 0.00, 0.00, 30.00, 35.00, 0.00, 0.00, 85.00, 39.50, 119.00, 1, 0.00, 1, 0.00, NULL, 1, 0.00, NULL, 0),
(2, 1, '2', 'Bath 2', 28, 80, 1.375, NULL, NULL, NULL, NULL,
    1, 2, 1, 1, 1, 1, 87, 2, 1, NULL,
    REPLACE('%3cItem%3e%09%3cJobID+Value%3d%221%22+%2f%3e%0d%0a%09%3cCustomer+Value%3d%22Ramirez%2cAna%22+%2f%3e%0d%0a%09%3cDate+Value%3d%22DOORDATE%22+%2f%3e%0d%0a%09%3cInvoiceNumber+Value%3d%2210231%22+%2f%3e%0d%0a%09%3cContactInfo+Value%3d%22Measurer%22+%2f%3e%0d%0a%09%3cStoreNumber+Value%3d%221%22+%2f%3e%0d%0a%09%3cIsMeasureValid+Value%3d%22False%22+%2f%3e%0d%0a%09%3cPhone+Value%3d%22916-555-0187%22+%2f%3e%0d%0a%09%3cStreet+Value%3d%222216+Alder+St%22+%2f%3e%0d%0a%09%3cStreet2+Value%3d%22%22+%2f%3e%0d%0a%09%3cCity+Value%3d%22Sacramento%22+%2f%3e%0d%0a%09%3cZip+Value%3d%2295816%22+%2f%3e%0d%0a%09%3cState+Value%3d%22CA%22+%2f%3e%0d%0a%09%3cEmail+Value%3d%22ana.ramirez%40example.com%22+%2f%3e%0d%0a%09%3cRoomLocation+Value%3d%22Bath+2%22+%2f%3e%0d%0a%09%3cOpeningNumber+Value%3d%222%22+%2f%3e%0d%0a%09%3cLocksetBoring+Value%3d%22Standard%22+%2f%3e%0d%0a%09%3cDoorStyle+Value%3d%222+Panel+Square%22+%2f%3e%0d%0a%09%3cBackset+Value%3d%222.375%22+%2f%3e%0d%0a%09%3cHingesPerDoor+Value%3d%223%22+%2f%3e%0d%0a%09%3cShorten+Value%3d%220.625%22+%2f%3e%0d%0a%09%3cHingeSize+Value%3d%223.5%22+%2f%3e%0d%0a%09%3cReveal+Value%3d%22Standard%22+%2f%3e%0d%0a%09%3cDoorSystem+Value%3d%22Single+Swing%22+%2f%3e%0d%0a%09%3cSwing+Value%3d%22Right%22+%2f%3e%0d%0a%09%3cHingeRadius+Value%3d%225%2f8%22+%2f%3e%0d%0a%09%3cWidth+Value%3d%2228%22+%2f%3e%0d%0a%09%3cLength+Value%3d%2280%22+%2f%3e%0d%0a%09%3cPocketLatchLocation+Value%3d%220%22+%2f%3e%0d%0a%09%3cThickness+Value%3d%221.375%22+%2f%3e%0d%0a%09%3cFamily+Value%3d%22Interior+Molded%22+%2f%3e%0d%0a%09%3cPaint+Value%3d%22Bright+White%22+%2f%3e%0d%0a%09%3cHandleBackset+Value%3d%222.375%22+%2f%3e%0d%0a%09%3cExtraInfo+Value%3d%221%22+%2f%3e%0d%0a%09%3cPrice+Value%3d%22119.00%22+%2f%3e%0d%0a%09%3cHardwarePrice+Value%3d%2243.50%22+%2f%3e%0d%0a%09%3cLaborPrice+Value%3d%2285.00%22+%2f%3e%0d%0a%09%3cPriceOverride+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardwarePriceOverride+Value%3d%220%22+%2f%3e%0d%0a%09%3cStylePrice+Value%3d%2289.00%22+%2f%3e%0d%0a%09%3cCorePrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cPaintPrice+Value%3d%2230.00%22+%2f%3e%0d%0a%09%3cSystemPrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cSizePrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cApplySizePrice+Value%3d%221%22+%2f%3e%0d%0a%09%3cGlassInsertPrice+Value%3d%220%22+%2f%3e%0d%0a%09%3cMainHardwarePrice+Value%3d%2235.00%22+%2f%3e%0d%0a%09%3cMainHardwareFinishPrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cMainHardwareFunctionPrice+Value%3d%224.00%22+%2f%3e%0d%0a%09%3cStickingPrice+Value%3d%220%22+%2f%3e%0d%0a%09%3cPanelPrice+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardware+Value%3d%22Tubular+Lever%22+%2f%3e%0d%0a%09%3cHardwareFinish+Value%3d%22Satin+Nickel%22+%2f%3e%0d%0a%09%3cHardwareFunction+Value%3d%22Privacy%22+%2f%3e%0d%0a%09%3cHardwareRosette+Value%3d%22Round+Rose%22+%2f%3e%0d%0a%09%3cCore+Value%3d%22Hollow+Core%22+%2f%3e%0d%0a%09%3cStyleID+Value%3d%221%22+%2f%3e%0d%0a%09%3cPaintID+Value%3d%222%22+%2f%3e%0d%0a%09%3cCoreID+Value%3d%221%22+%2f%3e%0d%0a%09%3cSystemID+Value%3d%221%22+%2f%3e%0d%0a%09%3cFamilyID+Value%3d%221%22+%2f%3e%0d%0a%09%3cSizeID+Value%3d%221%22+%2f%3e%0d%0a%09%3cGlassInsertID+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardwareID+Value%3d%221%22+%2f%3e%0d%0a%09%3cHardwareFinishID+Value%3d%2287%22+%2f%3e%0d%0a%09%3cHardwareFunctionID+Value%3d%222%22+%2f%3e%0d%0a%09%3cHardwareHandingID+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardwareRosetteID+Value%3d%221%22+%2f%3e%0d%0a%09%3cStickingID+Value%3d%220%22+%2f%3e%0d%0a%09%3cPanelID+Value%3d%220%22+%2f%3e%0d%0a%09%3cHingesMatchLockset+Value%3d%221%22+%2f%3e%0d%0a%09%3cFlushBolt+Value%3d%220%22+%2f%3e%0d%0a%09%3cUseMinShorten+Value%3d%220%22+%2f%3e%0d%0a%09%3cIsOverride+Value%3d%220%22+%2f%3e%0d%0a%09%3cBallCatches+Value%3d%220%22+%2f%3e%0d%0a%3cExtraHardware%3e%09%3cHardware+Name%3d%223.5%26quot%3b+Standard+Hinge%22+Type%3d%22Standard+Hinge%22+HardwareID%3d%224%22+HardwarePrice%3d%224.50%22+Finish%3d%22Satin+Nickel%22+FinishID%3d%2287%22+FinishPrice%3d%220.00%22+Function%3d%22%22+FunctionID%3d%220%22+FunctionPrice%3d%220%22+RosetteID%3d%220%22+RosetteName%3d%22%22+HandingID%3d%220%22+AddedAutomatically%3d%22True%22+%2f%3e%0d%0a%3c%2fExtraHardware%3e%3c%2fItem%3e', 'DOORDATE', DATE_FORMAT(DATE_SUB(NOW(), INTERVAL 12 DAY), '%c%%2f%e%%2f%Y')),
    'Right', 89.00, 0.00, 0.00, 30.00, 35.00, 0.00, 4.00, 85.00, 43.50, 119.00, 1, 0.00, 1, 0.00, NULL, 1, 0.00, NULL, 0),
(3, 1, '3', 'Linen', 24, 80, 1.375, NULL, 'Tight hallway, bring short ladder', NULL, NULL,
    2, 1, 2, 1, 1, 2, 86, 1, 1, NULL,
    REPLACE('%3cItem%3e%09%3cJobID+Value%3d%221%22+%2f%3e%0d%0a%09%3cCustomer+Value%3d%22Ramirez%2cAna%22+%2f%3e%0d%0a%09%3cDate+Value%3d%22DOORDATE%22+%2f%3e%0d%0a%09%3cInvoiceNumber+Value%3d%2210231%22+%2f%3e%0d%0a%09%3cContactInfo+Value%3d%22Measurer%22+%2f%3e%0d%0a%09%3cStoreNumber+Value%3d%221%22+%2f%3e%0d%0a%09%3cIsMeasureValid+Value%3d%22False%22+%2f%3e%0d%0a%09%3cPhone+Value%3d%22916-555-0187%22+%2f%3e%0d%0a%09%3cStreet+Value%3d%222216+Alder+St%22+%2f%3e%0d%0a%09%3cStreet2+Value%3d%22%22+%2f%3e%0d%0a%09%3cCity+Value%3d%22Sacramento%22+%2f%3e%0d%0a%09%3cZip+Value%3d%2295816%22+%2f%3e%0d%0a%09%3cState+Value%3d%22CA%22+%2f%3e%0d%0a%09%3cEmail+Value%3d%22ana.ramirez%40example.com%22+%2f%3e%0d%0a%09%3cRoomLocation+Value%3d%22Linen%22+%2f%3e%0d%0a%09%3cOpeningNumber+Value%3d%223%22+%2f%3e%0d%0a%09%3cLocksetBoring+Value%3d%22Standard%22+%2f%3e%0d%0a%09%3cDoorStyle+Value%3d%226+Panel+Colonist%22+%2f%3e%0d%0a%09%3cBackset+Value%3d%222.375%22+%2f%3e%0d%0a%09%3cHingesPerDoor+Value%3d%223%22+%2f%3e%0d%0a%09%3cShorten+Value%3d%220.625%22+%2f%3e%0d%0a%09%3cHingeSize+Value%3d%223.5%22+%2f%3e%0d%0a%09%3cReveal+Value%3d%22Standard%22+%2f%3e%0d%0a%09%3cDoorSystem+Value%3d%22Single+Swing%22+%2f%3e%0d%0a%09%3cSwing+Value%3d%22Left%22+%2f%3e%0d%0a%09%3cHingeRadius+Value%3d%225%2f8%22+%2f%3e%0d%0a%09%3cWidth+Value%3d%2224%22+%2f%3e%0d%0a%09%3cLength+Value%3d%2280%22+%2f%3e%0d%0a%09%3cPocketLatchLocation+Value%3d%220%22+%2f%3e%0d%0a%09%3cThickness+Value%3d%221.375%22+%2f%3e%0d%0a%09%3cFamily+Value%3d%22Interior+Molded%22+%2f%3e%0d%0a%09%3cPaint+Value%3d%22Primed+White%22+%2f%3e%0d%0a%09%3cHandleBackset+Value%3d%222.375%22+%2f%3e%0d%0a%09%3cInstallNotes+Value%3d%22Tight+hallway%2c+bring+short+ladder%22+%2f%3e%0d%0a%09%3cExtraInfo+Value%3d%221%22+%2f%3e%0d%0a%09%3cPrice+Value%3d%22185.00%22+%2f%3e%0d%0a%09%3cHardwarePrice+Value%3d%2232.50%22+%2f%3e%0d%0a%09%3cLaborPrice+Value%3d%2285.00%22+%2f%3e%0d%0a%09%3cPriceOverride+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardwarePriceOverride+Value%3d%220%22+%2f%3e%0d%0a%09%3cStylePrice+Value%3d%22105.00%22+%2f%3e%0d%0a%09%3cCorePrice+Value%3d%2240.00%22+%2f%3e%0d%0a%09%3cPaintPrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cSystemPrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cSizePrice+Value%3d%2240.00%22+%2f%3e%0d%0a%09%3cApplySizePrice+Value%3d%221%22+%2f%3e%0d%0a%09%3cGlassInsertPrice+Value%3d%220%22+%2f%3e%0d%0a%09%3cMainHardwarePrice+Value%3d%2224.00%22+%2f%3e%0d%0a%09%3cMainHardwareFinishPrice+Value%3d%224.00%22+%2f%3e%0d%0a%09%3cMainHardwareFunctionPrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cStickingPrice+Value%3d%220%22+%2f%3e%0d%0a%09%3cPanelPrice+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardware+Value%3d%22Round+Knob%22+%2f%3e%0d%0a%09%3cHardwareFinish+Value%3d%22Polished+Brass%22+%2f%3e%0d%0a%09%3cHardwareFunction+Value%3d%22Passage%22+%2f%3e%0d%0a%09%3cHardwareRosette+Value%3d%22Round+Rose%22+%2f%3e%0d%0a%09%3cCore+Value%3d%22Solid+Core%22+%2f%3e%0d%0a%09%3cStyleID+Value%3d%222%22+%2f%3e%0d%0a%09%3cPaintID+Value%3d%221%22+%2f%3e%0d%0a%09%3cCoreID+Value%3d%222%22+%2f%3e%0d%0a%09%3cSystemID+Value%3d%221%22+%2f%3e%0d%0a%09%3cFamilyID+Value%3d%221%22+%2f%3e%0d%0a%09%3cSizeID+Value%3d%224%22+%2f%3e%0d%0a%09%3cGlassInsertID+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardwareID+Value%3d%222%22+%2f%3e%0d%0a%09%3cHardwareFinishID+Value%3d%2286%22+%2f%3e%0d%0a%09%3cHardwareFunctionID+Value%3d%221%22+%2f%3e%0d%0a%09%3cHardwareHandingID+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardwareRosetteID+Value%3d%221%22+%2f%3e%0d%0a%09%3cStickingID+Value%3d%220%22+%2f%3e%0d%0a%09%3cPanelID+Value%3d%220%22+%2f%3e%0d%0a%09%3cHingesMatchLockset+Value%3d%221%22+%2f%3e%0d%0a%09%3cFlushBolt+Value%3d%220%22+%2f%3e%0d%0a%09%3cUseMinShorten+Value%3d%220%22+%2f%3e%0d%0a%09%3cIsOverride+Value%3d%220%22+%2f%3e%0d%0a%09%3cBallCatches+Value%3d%220%22+%2f%3e%0d%0a%3cExtraHardware%3e%09%3cHardware+Name%3d%223.5%26quot%3b+Standard+Hinge%22+Type%3d%22Standard+Hinge%22+HardwareID%3d%224%22+HardwarePrice%3d%224.50%22+Finish%3d%22Satin+Nickel%22+FinishID%3d%2287%22+FinishPrice%3d%220.00%22+Function%3d%22%22+FunctionID%3d%220%22+FunctionPrice%3d%220%22+RosetteID%3d%220%22+RosetteName%3d%22%22+HandingID%3d%220%22+AddedAutomatically%3d%22True%22+%2f%3e%0d%0a%3c%2fExtraHardware%3e%3c%2fItem%3e', 'DOORDATE', DATE_FORMAT(DATE_SUB(NOW(), INTERVAL 12 DAY), '%c%%2f%e%%2f%Y')),
    'Left', 105.00, 40.00, 0.00, 0.00, 24.00, 4.00, 0.00, 85.00, 32.50, 185.00, 4, 40.00, 1, 0.00, NULL, 1, 0.00, NULL, 0),
(4, 2, '1', 'Entry Door', 36, 79.5, 1.75, 'Customer wants peep hole quote separately', NULL, NULL, NULL,
    4, 3, 2, 3, 3, 3, 85, 4, NULL, 1,
    REPLACE('%3cItem%3e%09%3cJobID+Value%3d%222%22+%2f%3e%0d%0a%09%3cCustomer+Value%3d%22Nguyen%2cThomas%22+%2f%3e%0d%0a%09%3cDate+Value%3d%22DOORDATE%22+%2f%3e%0d%0a%09%3cInvoiceNumber+Value%3d%2210244%22+%2f%3e%0d%0a%09%3cContactInfo+Value%3d%22Measurer%22+%2f%3e%0d%0a%09%3cStoreNumber+Value%3d%221%22+%2f%3e%0d%0a%09%3cIsMeasureValid+Value%3d%22False%22+%2f%3e%0d%0a%09%3cPhone+Value%3d%22916-555-0133%22+%2f%3e%0d%0a%09%3cStreet+Value%3d%2288+Fairway+Ct%22+%2f%3e%0d%0a%09%3cStreet2+Value%3d%22%22+%2f%3e%0d%0a%09%3cCity+Value%3d%22Elk+Grove%22+%2f%3e%0d%0a%09%3cZip+Value%3d%2295758%22+%2f%3e%0d%0a%09%3cState+Value%3d%22CA%22+%2f%3e%0d%0a%09%3cEmail+Value%3d%22t.nguyen%40example.com%22+%2f%3e%0d%0a%09%3cRoomLocation+Value%3d%22Entry+Door%22+%2f%3e%0d%0a%09%3cOpeningNumber+Value%3d%221%22+%2f%3e%0d%0a%09%3cLocksetBoring+Value%3d%22Deadbolt%22+%2f%3e%0d%0a%09%3cDoorStyle+Value%3d%22Craftsman+3+Lite%22+%2f%3e%0d%0a%09%3cBackset+Value%3d%222.375%22+%2f%3e%0d%0a%09%3cHingesPerDoor+Value%3d%223%22+%2f%3e%0d%0a%09%3cShorten+Value%3d%220.625%22+%2f%3e%0d%0a%09%3cHingeSize+Value%3d%223.5%22+%2f%3e%0d%0a%09%3cReveal+Value%3d%22Standard%22+%2f%3e%0d%0a%09%3cDoorSystem+Value%3d%22Single+Prehung%22+%2f%3e%0d%0a%09%3cSwing+Value%3d%22Right%22+%2f%3e%0d%0a%09%3cHingeRadius+Value%3d%225%2f8%22+%2f%3e%0d%0a%09%3cWidth+Value%3d%2236%22+%2f%3e%0d%0a%09%3cLength+Value%3d%2279.5%22+%2f%3e%0d%0a%09%3cPocketLatchLocation+Value%3d%220%22+%2f%3e%0d%0a%09%3cThickness+Value%3d%221.75%22+%2f%3e%0d%0a%09%3cFamily+Value%3d%22Entry+Fiberglass%22+%2f%3e%0d%0a%09%3cPaint+Value%3d%22Mocha%22+%2f%3e%0d%0a%09%3cGlassInsert+Value%3d%22Clear+Low-E%22+%2f%3e%0d%0a%09%3cHandleBackset+Value%3d%222.375%22+%2f%3e%0d%0a%09%3cNotes+Value%3d%22Customer+wants+peep+hole+quote+separately%22+%2f%3e%0d%0a%09%3cExtraInfo+Value%3d%221%22+%2f%3e%0d%0a%09%3cPrice+Value%3d%22845.00%22+%2f%3e%0d%0a%09%3cHardwarePrice+Value%3d%22195.25%22+%2f%3e%0d%0a%09%3cLaborPrice+Value%3d%2285.00%22+%2f%3e%0d%0a%09%3cPriceOverride+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardwarePriceOverride+Value%3d%220%22+%2f%3e%0d%0a%09%3cStylePrice+Value%3d%22640.00%22+%2f%3e%0d%0a%09%3cCorePrice+Value%3d%2240.00%22+%2f%3e%0d%0a%09%3cPaintPrice+Value%3d%2255.00%22+%2f%3e%0d%0a%09%3cSystemPrice+Value%3d%22110.00%22+%2f%3e%0d%0a%09%3cSizePrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cApplySizePrice+Value%3d%221%22+%2f%3e%0d%0a%09%3cGlassInsertPrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cMainHardwarePrice+Value%3d%22185.00%22+%2f%3e%0d%0a%09%3cMainHardwareFinishPrice+Value%3d%225.00%22+%2f%3e%0d%0a%09%3cMainHardwareFunctionPrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cStickingPrice+Value%3d%220%22+%2f%3e%0d%0a%09%3cPanelPrice+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardware+Value%3d%22Entry+Handleset%22+%2f%3e%0d%0a%09%3cHardwareFinish+Value%3d%22Oil+Rubbed+Bronze%22+%2f%3e%0d%0a%09%3cHardwareFunction+Value%3d%22Keyed+Entry%22+%2f%3e%0d%0a%09%3cCore+Value%3d%22Solid+Core%22+%2f%3e%0d%0a%09%3cStyleID+Value%3d%224%22+%2f%3e%0d%0a%09%3cPaintID+Value%3d%223%22+%2f%3e%0d%0a%09%3cCoreID+Value%3d%222%22+%2f%3e%0d%0a%09%3cSystemID+Value%3d%223%22+%2f%3e%0d%0a%09%3cFamilyID+Value%3d%223%22+%2f%3e%0d%0a%09%3cSizeID+Value%3d%228%22+%2f%3e%0d%0a%09%3cGlassInsertID+Value%3d%221%22+%2f%3e%0d%0a%09%3cHardwareID+Value%3d%223%22+%2f%3e%0d%0a%09%3cHardwareFinishID+Value%3d%2285%22+%2f%3e%0d%0a%09%3cHardwareFunctionID+Value%3d%224%22+%2f%3e%0d%0a%09%3cHardwareHandingID+Value%3d%222%22+%2f%3e%0d%0a%09%3cHardwareRosetteID+Value%3d%220%22+%2f%3e%0d%0a%09%3cStickingID+Value%3d%220%22+%2f%3e%0d%0a%09%3cPanelID+Value%3d%220%22+%2f%3e%0d%0a%09%3cHingesMatchLockset+Value%3d%221%22+%2f%3e%0d%0a%09%3cFlushBolt+Value%3d%220%22+%2f%3e%0d%0a%09%3cUseMinShorten+Value%3d%220%22+%2f%3e%0d%0a%09%3cIsOverride+Value%3d%220%22+%2f%3e%0d%0a%09%3cEntryPeepHole+Value%3d%220%22+%2f%3e%0d%0a%09%3cEntrySwingDirection+Value%3d%22Inswing%22+%2f%3e%0d%0a%09%3cTexture+Value%3d%22Woodgrain%22+%2f%3e%0d%0a%09%3cTextureID+Value%3d%222%22+%2f%3e%0d%0a%09%3cSecondPaint+Value%3d%22%22+%2f%3e%0d%0a%09%3cSecondPaintID+Value%3d%220%22+%2f%3e%0d%0a%09%3cClosetOpeningHeight+Value%3d%220%22+%2f%3e%0d%0a%09%3cClosetDoorHeight+Value%3d%220%22+%2f%3e%0d%0a%09%3cPrehungStopType+Value%3d%22Standard%22+%2f%3e%0d%0a%09%3cPrehungJambWidth+Value%3d%224.5625%22+%2f%3e%0d%0a%09%3cPrehungJambFamily+Value%3d%22Primed+Finger+Joint%22+%2f%3e%0d%0a%09%3cNumDoors+Value%3d%221%22+%2f%3e%0d%0a%09%3cSecondPaint+Value%3d%22%22+%2f%3e%0d%0a%09%3cSecondPaintID+Value%3d%220%22+%2f%3e%0d%0a%09%3cWeatherStripping+Value%3d%22Bronze%22+%2f%3e%0d%0a%09%3cSillFinish+Value%3d%22Mill%22+%2f%3e%0d%0a%09%3cPrehungOpenDir+Value%3d%22Inswing%22+%2f%3e%0d%0a%3cExtraHardware%3e%09%3cHardware+Name%3d%223.5%26quot%3b+Hinge%22+Type%3d%22Prehung+Hinge%22+HardwareID%3d%227%22+HardwarePrice%3d%225.25%22+Finish%3d%22Satin+Nickel%22+FinishID%3d%2287%22+FinishPrice%3d%220.00%22+Function%3d%22%22+FunctionID%3d%220%22+FunctionPrice%3d%220%22+RosetteID%3d%220%22+RosetteName%3d%22%22+HandingID%3d%220%22+AddedAutomatically%3d%22True%22+%2f%3e%0d%0a%3c%2fExtraHardware%3e%3c%2fItem%3e', 'DOORDATE', DATE_FORMAT(DATE_SUB(NOW(), INTERVAL 40 DAY), '%c%%2f%e%%2f%Y')),
    'Right', 640.00, 40.00, 110.00, 55.00, 185.00, 5.00, 0.00, 85.00, 195.25, 845.00, 8, 0.00, 1, 0.00, 2, 1, 0.00, NULL, 0),
(5, 3, '1', 'Double Doors', 30, 80, 1.75, NULL, NULL, NULL, NULL,
    3, 1, 2, 2, 2, 1, 85, 3, 2, NULL,
    REPLACE('%3cItem%3e%09%3cJobID+Value%3d%223%22+%2f%3e%0d%0a%09%3cCustomer+Value%3d%22Olsen%2cMargaret%22+%2f%3e%0d%0a%09%3cDate+Value%3d%22DOORDATE%22+%2f%3e%0d%0a%09%3cInvoiceNumber+Value%3d%2210198%22+%2f%3e%0d%0a%09%3cContactInfo+Value%3d%22Measurer%22+%2f%3e%0d%0a%09%3cStoreNumber+Value%3d%221%22+%2f%3e%0d%0a%09%3cIsMeasureValid+Value%3d%22False%22+%2f%3e%0d%0a%09%3cPhone+Value%3d%22530-555-0119%22+%2f%3e%0d%0a%09%3cStreet+Value%3d%22519+Cedar+Ave%22+%2f%3e%0d%0a%09%3cStreet2+Value%3d%22Unit+B%22+%2f%3e%0d%0a%09%3cCity+Value%3d%22Davis%22+%2f%3e%0d%0a%09%3cZip+Value%3d%2295616%22+%2f%3e%0d%0a%09%3cState+Value%3d%22CA%22+%2f%3e%0d%0a%09%3cEmail+Value%3d%22molsen%40example.com%22+%2f%3e%0d%0a%09%3cRoomLocation+Value%3d%22Double+Doors%22+%2f%3e%0d%0a%09%3cOpeningNumber+Value%3d%221%22+%2f%3e%0d%0a%09%3cLocksetBoring+Value%3d%22Standard%22+%2f%3e%0d%0a%09%3cDoorStyle+Value%3d%22Shaker+1+Panel%22+%2f%3e%0d%0a%09%3cBackset+Value%3d%222.375%22+%2f%3e%0d%0a%09%3cHingesPerDoor+Value%3d%223%22+%2f%3e%0d%0a%09%3cShorten+Value%3d%220.625%22+%2f%3e%0d%0a%09%3cHingeSize+Value%3d%223.5%22+%2f%3e%0d%0a%09%3cReveal+Value%3d%22Standard%22+%2f%3e%0d%0a%09%3cDoorSystem+Value%3d%22Double+Swing%22+%2f%3e%0d%0a%09%3cSwing+Value%3d%22Left%22+%2f%3e%0d%0a%09%3cHingeRadius+Value%3d%225%2f8%22+%2f%3e%0d%0a%09%3cWidth+Value%3d%2230%22+%2f%3e%0d%0a%09%3cLength+Value%3d%2280%22+%2f%3e%0d%0a%09%3cPocketLatchLocation+Value%3d%220%22+%2f%3e%0d%0a%09%3cThickness+Value%3d%221.75%22+%2f%3e%0d%0a%09%3cFamily+Value%3d%22Interior+Solid+Wood%22+%2f%3e%0d%0a%09%3cPaint+Value%3d%22Primed+White%22+%2f%3e%0d%0a%09%3cHandleBackset+Value%3d%222.375%22+%2f%3e%0d%0a%09%3cExtraInfo+Value%3d%221%22+%2f%3e%0d%0a%09%3cPrice+Value%3d%22660.00%22+%2f%3e%0d%0a%09%3cHardwarePrice+Value%3d%2244.50%22+%2f%3e%0d%0a%09%3cLaborPrice+Value%3d%22170.00%22+%2f%3e%0d%0a%09%3cPriceOverride+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardwarePriceOverride+Value%3d%220%22+%2f%3e%0d%0a%09%3cStylePrice+Value%3d%22245.00%22+%2f%3e%0d%0a%09%3cCorePrice+Value%3d%2240.00%22+%2f%3e%0d%0a%09%3cPaintPrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cSystemPrice+Value%3d%2260.00%22+%2f%3e%0d%0a%09%3cSizePrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cApplySizePrice+Value%3d%221%22+%2f%3e%0d%0a%09%3cGlassInsertPrice+Value%3d%220%22+%2f%3e%0d%0a%09%3cMainHardwarePrice+Value%3d%2235.00%22+%2f%3e%0d%0a%09%3cMainHardwareFinishPrice+Value%3d%225.00%22+%2f%3e%0d%0a%09%3cMainHardwareFunctionPrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cStickingPrice+Value%3d%2215.00%22+%2f%3e%0d%0a%09%3cPanelPrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cHardware+Value%3d%22Tubular+Lever%22+%2f%3e%0d%0a%09%3cHardwareFinish+Value%3d%22Oil+Rubbed+Bronze%22+%2f%3e%0d%0a%09%3cHardwareFunction+Value%3d%22Dummy%22+%2f%3e%0d%0a%09%3cHardwareRosette+Value%3d%22Square+Rose%22+%2f%3e%0d%0a%09%3cCore+Value%3d%22Solid+Core%22+%2f%3e%0d%0a%09%3cSticking+Value%3d%22Ogee%22+%2f%3e%0d%0a%09%3cPanel+Value%3d%22Flat+Panel%22+%2f%3e%0d%0a%09%3cStyleID+Value%3d%223%22+%2f%3e%0d%0a%09%3cPaintID+Value%3d%221%22+%2f%3e%0d%0a%09%3cCoreID+Value%3d%222%22+%2f%3e%0d%0a%09%3cSystemID+Value%3d%222%22+%2f%3e%0d%0a%09%3cFamilyID+Value%3d%222%22+%2f%3e%0d%0a%09%3cSizeID+Value%3d%226%22+%2f%3e%0d%0a%09%3cGlassInsertID+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardwareID+Value%3d%221%22+%2f%3e%0d%0a%09%3cHardwareFinishID+Value%3d%2285%22+%2f%3e%0d%0a%09%3cHardwareFunctionID+Value%3d%223%22+%2f%3e%0d%0a%09%3cHardwareHandingID+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardwareRosetteID+Value%3d%222%22+%2f%3e%0d%0a%09%3cStickingID+Value%3d%221%22+%2f%3e%0d%0a%09%3cPanelID+Value%3d%221%22+%2f%3e%0d%0a%09%3cHingesMatchLockset+Value%3d%221%22+%2f%3e%0d%0a%09%3cFlushBolt+Value%3d%220%22+%2f%3e%0d%0a%09%3cUseMinShorten+Value%3d%220%22+%2f%3e%0d%0a%09%3cIsOverride+Value%3d%220%22+%2f%3e%0d%0a%09%3cBallCatches+Value%3d%221%22+%2f%3e%0d%0a%09%3cTastragal+Value%3d%221%22+%2f%3e%0d%0a%09%3cDummyHandles+Value%3d%221%22+%2f%3e%0d%0a%09%3cNumDoors+Value%3d%222%22+%2f%3e%0d%0a%3cExtraHardware%3e%09%3cHardware+Name%3d%223.5%26quot%3b+Standard+Hinge%22+Type%3d%22Standard+Hinge%22+HardwareID%3d%224%22+HardwarePrice%3d%224.50%22+Finish%3d%22Satin+Nickel%22+FinishID%3d%2287%22+FinishPrice%3d%220.00%22+Function%3d%22%22+FunctionID%3d%220%22+FunctionPrice%3d%220%22+RosetteID%3d%220%22+RosetteName%3d%22%22+HandingID%3d%220%22+AddedAutomatically%3d%22True%22+%2f%3e%0d%0a%3c%2fExtraHardware%3e%3c%2fItem%3e', 'DOORDATE', DATE_FORMAT(DATE_SUB(NOW(), INTERVAL 95 DAY), '%c%%2f%e%%2f%Y')),
    'Left', 245.00, 40.00, 60.00, 0.00, 35.00, 5.00, 0.00, 170.00, 44.50, 660.00, 6, 0.00, 1, 0.00, NULL, 2, 0.00, NULL, 0),
(6, 3, '2', 'Master Closet', 30, 80, 1.375, NULL, NULL, NULL, 'Pulls in satin nickel',
    1, 2, 1, 1, 4, 10, 87, NULL, NULL, NULL,
    REPLACE('%3cItem%3e%09%3cJobID+Value%3d%223%22+%2f%3e%0d%0a%09%3cCustomer+Value%3d%22Olsen%2cMargaret%22+%2f%3e%0d%0a%09%3cDate+Value%3d%22DOORDATE%22+%2f%3e%0d%0a%09%3cInvoiceNumber+Value%3d%2210198%22+%2f%3e%0d%0a%09%3cContactInfo+Value%3d%22Measurer%22+%2f%3e%0d%0a%09%3cStoreNumber+Value%3d%221%22+%2f%3e%0d%0a%09%3cIsMeasureValid+Value%3d%22False%22+%2f%3e%0d%0a%09%3cPhone+Value%3d%22530-555-0119%22+%2f%3e%0d%0a%09%3cStreet+Value%3d%22519+Cedar+Ave%22+%2f%3e%0d%0a%09%3cStreet2+Value%3d%22Unit+B%22+%2f%3e%0d%0a%09%3cCity+Value%3d%22Davis%22+%2f%3e%0d%0a%09%3cZip+Value%3d%2295616%22+%2f%3e%0d%0a%09%3cState+Value%3d%22CA%22+%2f%3e%0d%0a%09%3cEmail+Value%3d%22molsen%40example.com%22+%2f%3e%0d%0a%09%3cRoomLocation+Value%3d%22Master+Closet%22+%2f%3e%0d%0a%09%3cOpeningNumber+Value%3d%222%22+%2f%3e%0d%0a%09%3cDoorStyle+Value%3d%222+Panel+Square%22+%2f%3e%0d%0a%09%3cHingesPerDoor+Value%3d%220%22+%2f%3e%0d%0a%09%3cShorten+Value%3d%220.625%22+%2f%3e%0d%0a%09%3cHingeSize+Value%3d%220%22+%2f%3e%0d%0a%09%3cReveal+Value%3d%22Standard%22+%2f%3e%0d%0a%09%3cDoorSystem+Value%3d%222-Door+Bypass%22+%2f%3e%0d%0a%09%3cWidth+Value%3d%2230%22+%2f%3e%0d%0a%09%3cLength+Value%3d%2280%22+%2f%3e%0d%0a%09%3cPocketLatchLocation+Value%3d%220%22+%2f%3e%0d%0a%09%3cThickness+Value%3d%221.375%22+%2f%3e%0d%0a%09%3cFamily+Value%3d%22Interior+Molded%22+%2f%3e%0d%0a%09%3cPaint+Value%3d%22Bright+White%22+%2f%3e%0d%0a%09%3cHandleBackset+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardwareNotes+Value%3d%22Pulls+in+satin+nickel%22+%2f%3e%0d%0a%09%3cExtraInfo+Value%3d%221%22+%2f%3e%0d%0a%09%3cPrice+Value%3d%22313.00%22+%2f%3e%0d%0a%09%3cHardwarePrice+Value%3d%228.00%22+%2f%3e%0d%0a%09%3cLaborPrice+Value%3d%2285.00%22+%2f%3e%0d%0a%09%3cPriceOverride+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardwarePriceOverride+Value%3d%220%22+%2f%3e%0d%0a%09%3cStylePrice+Value%3d%2289.00%22+%2f%3e%0d%0a%09%3cCorePrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cPaintPrice+Value%3d%2230.00%22+%2f%3e%0d%0a%09%3cSystemPrice+Value%3d%2275.00%22+%2f%3e%0d%0a%09%3cSizePrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cApplySizePrice+Value%3d%221%22+%2f%3e%0d%0a%09%3cGlassInsertPrice+Value%3d%220%22+%2f%3e%0d%0a%09%3cMainHardwarePrice+Value%3d%228.00%22+%2f%3e%0d%0a%09%3cMainHardwareFinishPrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cMainHardwareFunctionPrice+Value%3d%220%22+%2f%3e%0d%0a%09%3cStickingPrice+Value%3d%220%22+%2f%3e%0d%0a%09%3cPanelPrice+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardware+Value%3d%22Round+Pull%22+%2f%3e%0d%0a%09%3cHardwareFinish+Value%3d%22Satin+Nickel%22+%2f%3e%0d%0a%09%3cCore+Value%3d%22Hollow+Core%22+%2f%3e%0d%0a%09%3cStyleID+Value%3d%221%22+%2f%3e%0d%0a%09%3cPaintID+Value%3d%222%22+%2f%3e%0d%0a%09%3cCoreID+Value%3d%221%22+%2f%3e%0d%0a%09%3cSystemID+Value%3d%224%22+%2f%3e%0d%0a%09%3cFamilyID+Value%3d%221%22+%2f%3e%0d%0a%09%3cSizeID+Value%3d%221%22+%2f%3e%0d%0a%09%3cGlassInsertID+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardwareID+Value%3d%2210%22+%2f%3e%0d%0a%09%3cHardwareFinishID+Value%3d%2287%22+%2f%3e%0d%0a%09%3cHardwareFunctionID+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardwareHandingID+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardwareRosetteID+Value%3d%220%22+%2f%3e%0d%0a%09%3cStickingID+Value%3d%220%22+%2f%3e%0d%0a%09%3cPanelID+Value%3d%220%22+%2f%3e%0d%0a%09%3cHingesMatchLockset+Value%3d%221%22+%2f%3e%0d%0a%09%3cFlushBolt+Value%3d%220%22+%2f%3e%0d%0a%09%3cUseMinShorten+Value%3d%220%22+%2f%3e%0d%0a%09%3cIsOverride+Value%3d%220%22+%2f%3e%0d%0a%09%3cPull+Value%3d%22Round+Pull%22+%2f%3e%0d%0a%09%3cTrack+Value%3d%22Standard+Track%22+%2f%3e%0d%0a%09%3cNumDoors+Value%3d%222%22+%2f%3e%0d%0a%09%3cBypassOverlap+Value%3d%221%22+%2f%3e%0d%0a%09%3cBypassPerDoorWidth+Value%3d%2230.5%22+%2f%3e%0d%0a%09%3cClosetOpeningHeight+Value%3d%2280.5%22+%2f%3e%0d%0a%09%3cClosetDoorHeight+Value%3d%2280%22+%2f%3e%0d%0a%3cExtraHardware+%2f%3e%3c%2fItem%3e', 'DOORDATE', DATE_FORMAT(DATE_SUB(NOW(), INTERVAL 95 DAY), '%c%%2f%e%%2f%Y')),
    NULL, 89.00, 0.00, 75.00, 30.00, 8.00, 0.00, 0.00, 85.00, 8.00, 313.00, 1, 0.00, 1, 0.00, NULL, 2, 0.00, NULL, 0),
(7, 4, '1', 'Bed 2', 32, 80, 1.375, NULL, NULL, NULL, NULL,
    2, 1, 1, 1, 1, 2, 87, 2, 1, NULL,
    REPLACE('%3cItem%3e%09%3cJobID+Value%3d%224%22+%2f%3e%0d%0a%09%3cCustomer+Value%3d%22Brooks%2cKevin%22+%2f%3e%0d%0a%09%3cDate+Value%3d%22DOORDATE%22+%2f%3e%0d%0a%09%3cInvoiceNumber+Value%3d%2210260%22+%2f%3e%0d%0a%09%3cContactInfo+Value%3d%22Measurer%22+%2f%3e%0d%0a%09%3cStoreNumber+Value%3d%221%22+%2f%3e%0d%0a%09%3cIsMeasureValid+Value%3d%22False%22+%2f%3e%0d%0a%09%3cPhone+Value%3d%22916-555-0164%22+%2f%3e%0d%0a%09%3cStreet+Value%3d%224012+Riverside+Blvd%22+%2f%3e%0d%0a%09%3cStreet2+Value%3d%22%22+%2f%3e%0d%0a%09%3cCity+Value%3d%22Sacramento%22+%2f%3e%0d%0a%09%3cZip+Value%3d%2295818%22+%2f%3e%0d%0a%09%3cState+Value%3d%22CA%22+%2f%3e%0d%0a%09%3cEmail+Value%3d%22kbrooks%40example.com%22+%2f%3e%0d%0a%09%3cRoomLocation+Value%3d%22Bed+2%22+%2f%3e%0d%0a%09%3cOpeningNumber+Value%3d%221%22+%2f%3e%0d%0a%09%3cLocksetBoring+Value%3d%22Standard%22+%2f%3e%0d%0a%09%3cDoorStyle+Value%3d%226+Panel+Colonist%22+%2f%3e%0d%0a%09%3cBackset+Value%3d%222.375%22+%2f%3e%0d%0a%09%3cHingesPerDoor+Value%3d%223%22+%2f%3e%0d%0a%09%3cShorten+Value%3d%220.625%22+%2f%3e%0d%0a%09%3cHingeSize+Value%3d%223.5%22+%2f%3e%0d%0a%09%3cReveal+Value%3d%22Standard%22+%2f%3e%0d%0a%09%3cDoorSystem+Value%3d%22Single+Swing%22+%2f%3e%0d%0a%09%3cSwing+Value%3d%22Left%22+%2f%3e%0d%0a%09%3cHingeRadius+Value%3d%225%2f8%22+%2f%3e%0d%0a%09%3cWidth+Value%3d%2232%22+%2f%3e%0d%0a%09%3cLength+Value%3d%2280%22+%2f%3e%0d%0a%09%3cPocketLatchLocation+Value%3d%220%22+%2f%3e%0d%0a%09%3cThickness+Value%3d%221.375%22+%2f%3e%0d%0a%09%3cFamily+Value%3d%22Interior+Molded%22+%2f%3e%0d%0a%09%3cPaint+Value%3d%22Primed+White%22+%2f%3e%0d%0a%09%3cHandleBackset+Value%3d%222.375%22+%2f%3e%0d%0a%09%3cExtraInfo+Value%3d%221%22+%2f%3e%0d%0a%09%3cPrice+Value%3d%22105.00%22+%2f%3e%0d%0a%09%3cHardwarePrice+Value%3d%2231.50%22+%2f%3e%0d%0a%09%3cLaborPrice+Value%3d%2285.00%22+%2f%3e%0d%0a%09%3cPriceOverride+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardwarePriceOverride+Value%3d%220%22+%2f%3e%0d%0a%09%3cStylePrice+Value%3d%22105.00%22+%2f%3e%0d%0a%09%3cCorePrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cPaintPrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cSystemPrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cSizePrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cApplySizePrice+Value%3d%221%22+%2f%3e%0d%0a%09%3cGlassInsertPrice+Value%3d%220%22+%2f%3e%0d%0a%09%3cMainHardwarePrice+Value%3d%2224.00%22+%2f%3e%0d%0a%09%3cMainHardwareFinishPrice+Value%3d%220.00%22+%2f%3e%0d%0a%09%3cMainHardwareFunctionPrice+Value%3d%223.00%22+%2f%3e%0d%0a%09%3cStickingPrice+Value%3d%220%22+%2f%3e%0d%0a%09%3cPanelPrice+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardware+Value%3d%22Round+Knob%22+%2f%3e%0d%0a%09%3cHardwareFinish+Value%3d%22Satin+Nickel%22+%2f%3e%0d%0a%09%3cHardwareFunction+Value%3d%22Privacy%22+%2f%3e%0d%0a%09%3cHardwareRosette+Value%3d%22Round+Rose%22+%2f%3e%0d%0a%09%3cCore+Value%3d%22Hollow+Core%22+%2f%3e%0d%0a%09%3cStyleID+Value%3d%222%22+%2f%3e%0d%0a%09%3cPaintID+Value%3d%221%22+%2f%3e%0d%0a%09%3cCoreID+Value%3d%221%22+%2f%3e%0d%0a%09%3cSystemID+Value%3d%221%22+%2f%3e%0d%0a%09%3cFamilyID+Value%3d%221%22+%2f%3e%0d%0a%09%3cSizeID+Value%3d%225%22+%2f%3e%0d%0a%09%3cGlassInsertID+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardwareID+Value%3d%222%22+%2f%3e%0d%0a%09%3cHardwareFinishID+Value%3d%2287%22+%2f%3e%0d%0a%09%3cHardwareFunctionID+Value%3d%222%22+%2f%3e%0d%0a%09%3cHardwareHandingID+Value%3d%220%22+%2f%3e%0d%0a%09%3cHardwareRosetteID+Value%3d%221%22+%2f%3e%0d%0a%09%3cStickingID+Value%3d%220%22+%2f%3e%0d%0a%09%3cPanelID+Value%3d%220%22+%2f%3e%0d%0a%09%3cHingesMatchLockset+Value%3d%221%22+%2f%3e%0d%0a%09%3cFlushBolt+Value%3d%220%22+%2f%3e%0d%0a%09%3cUseMinShorten+Value%3d%220%22+%2f%3e%0d%0a%09%3cIsOverride+Value%3d%220%22+%2f%3e%0d%0a%09%3cBallCatches+Value%3d%220%22+%2f%3e%0d%0a%3cExtraHardware%3e%09%3cHardware+Name%3d%223.5%26quot%3b+Standard+Hinge%22+Type%3d%22Standard+Hinge%22+HardwareID%3d%224%22+HardwarePrice%3d%224.50%22+Finish%3d%22Satin+Nickel%22+FinishID%3d%2287%22+FinishPrice%3d%220.00%22+Function%3d%22%22+FunctionID%3d%220%22+FunctionPrice%3d%220%22+RosetteID%3d%220%22+RosetteName%3d%22%22+HandingID%3d%220%22+AddedAutomatically%3d%22True%22+%2f%3e%0d%0a%3c%2fExtraHardware%3e%3c%2fItem%3e', 'DOORDATE', DATE_FORMAT(DATE_SUB(NOW(), INTERVAL 3 DAY), '%c%%2f%e%%2f%Y')),
    'Left', 105.00, 0.00, 0.00, 0.00, 24.00, 0.00, 3.00, 85.00, 31.50, 105.00, 5, 0.00, 1, 0.00, NULL, 1, 0.00, NULL, 0);

INSERT INTO door_hardware_assoc (hda_door_id, hda_hardware_id, hda_finish_id, hda_hardware_price, hda_finish_price, hda_total, hda_function_id, hda_function_price, hda_handing_id) VALUES
(1, 4, 87, 4.50, 0.00, 4.50, NULL, 0.00, NULL),
(2, 4, 87, 4.50, 0.00, 4.50, NULL, 0.00, NULL),
(3, 4, 87, 4.50, 0.00, 4.50, NULL, 0.00, NULL),
(4, 7, 87, 5.25, 0.00, 5.25, NULL, 0.00, NULL),
(5, 4, 87, 4.50, 0.00, 4.50, NULL, 0.00, NULL),
(7, 4, 87, 4.50, 0.00, 4.50, NULL, 0.00, NULL);
